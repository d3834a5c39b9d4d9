/*
 * Two seconds after start, brings this car to life: its controller and audio source are enabled,
 * its rigidbody becomes dynamic, and a nested child is activated.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class policechaseon : MonoBehaviour {

	void Start() {
        StartCoroutine(wait());
	}

   IEnumerator wait()
    {
        yield return new WaitForSeconds(2);
        gameObject.GetComponent<RCC_CarControllerV3>().enabled = true;
        gameObject.GetComponent<AudioSource>().enabled = true;
        gameObject.GetComponent<Rigidbody>().isKinematic = false;
        // The path (child 8, then 0, then 1) depends on sibling order in the hierarchy, so
        // reordering children changes which object is activated.
        gameObject.transform.GetChild(8).transform.GetChild(0).transform.GetChild(1).gameObject.SetActive(true);
    }

	void Update () {
		
	}
}
