/*
 * A trigger that turns off canControl on a Player-tagged collider's car controller one second
 * after it enters.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class stopcar : MonoBehaviour {

	void Start () {
		
	}
	void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag=="Player")
        {
            StartCoroutine(wait(col));
        }
    }
    IEnumerator wait(Collider col)
    {
        // The collider is captured, so control is removed even if the car has already left the
        // trigger by then.
        yield return new WaitForSeconds(1f);
        col.gameObject.GetComponent<RCC_CarControllerV3>().canControl = false;
    }
}
