using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// End trigger for the player. Each checkpoint still active calls setCount2, and each inactive one
/// reports this object's tag to _pointslevel, once per checkpoint.
/// </summary>
public class checkpointends : MonoBehaviour
{
    public GameObject[] checkpoints;
    private playerscri _player;
    [SerializeField] private Gameplay _gameplay;
    void Start()
    {
        _player = FindObjectOfType<playerscri>();
        _gameplay = FindObjectOfType<Gameplay>();
    }
    void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.tag=="Player")
        {
            for (int i = 0; i < checkpoints.Length; i++)
            {
                if (checkpoints[i].activeSelf)
                {
                    _gameplay.setCount2(gameObject.tag);
                }
                else
                {
                    _player._pointslevel(gameObject.tag);
                }
               
            }
            StartCoroutine(wait(col));
        }
    }
   /// <summary>
   /// One second later the car controller is turned on again while the Rigidbody becomes kinematic,
   /// so physics no longer moves the car.
   /// </summary>
   IEnumerator wait(Collider col)
    {
        yield return new WaitForSeconds(1);
        col.gameObject.GetComponent<RCC_CarControllerV3>().enabled = true;
        col.gameObject.GetComponent<Rigidbody>().isKinematic = true;
    }
}
