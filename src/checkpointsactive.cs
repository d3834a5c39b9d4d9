/*
 * When the player enters, this trigger activates NextCheckpoint and deactivates itself, so
 * checkpoints are passed one at a time in order.
 */
using UnityEngine;

public class checkpointsactive : MonoBehaviour
{
    public GameObject NextCheckpoint;
    
    void Start()
    {
       
    }
    void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.tag=="Player")
        {
            NextCheckpoint.SetActive(true);
            gameObject.SetActive(false);
        }
    }
    
    // Update is called once per frame
    void Update()
    {
        
    }
}
