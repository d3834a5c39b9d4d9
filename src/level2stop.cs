/*
 * A trigger that takes enemy cars out of play. When a collider tagged Enemy, Enemy1 or Enemy2
 * enters, its car controller is disabled, its rigidbody is made kinematic and the car is
 * deactivated. The childs entry for that tag is detached from its parent and shown in the car's
 * place.
 */
using UnityEngine;

public class level2stop : MonoBehaviour {

    /// <summary>
    /// Entries 0, 1 and 2 pair with the tags Enemy, Enemy1 and Enemy2, so the array needs at least
    /// three entries.
    /// </summary>
    public GameObject[] childs;
	void Start () {
		
	}
	void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Enemy")
        {
            col.gameObject.GetComponent<RCC_CarControllerV3>().enabled = false;
            col.gameObject.GetComponent<Rigidbody>().isKinematic = true;
            // Setting the parent to null keeps the child's world position, so it stays where it
            // was while leaving its old hierarchy.
            childs[0].transform.parent = null;
            childs[0].gameObject.SetActive(true);
            col.gameObject.SetActive(false);
        }
        if (col.gameObject.tag == "Enemy1")
        {
            col.gameObject.GetComponent<RCC_CarControllerV3>().enabled = false;
            col.gameObject.GetComponent<Rigidbody>().isKinematic = true;
            childs[1].transform.parent = null;
            childs[1].gameObject.SetActive(true);
            col.gameObject.SetActive(false);
        }
        if (col.gameObject.tag == "Enemy2")
        {
            col.gameObject.GetComponent<RCC_CarControllerV3>().enabled = false;
            col.gameObject.GetComponent<Rigidbody>().isKinematic = true;
            childs[2].transform.parent = null;
            childs[2].gameObject.SetActive(true);
            col.gameObject.SetActive(false);
        }
    }

    void Update () {
		
	}
}
