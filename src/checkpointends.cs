using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// End trigger for the player. The first checkpoint still active calls setCount2; when all are
/// inactive, this object's tag is reported to _pointslevel once.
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
                    break;
                }
                else if (i == checkpoints.Length - 1)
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
