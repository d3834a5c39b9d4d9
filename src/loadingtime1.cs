/*
 * Waits three seconds after start, shows the dummyloading object, and then deactivates this
 * object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class loadingtime1 : MonoBehaviour
{
    public GameObject dummyloading;
    void Start()
    {
        StartCoroutine(wait());
    }

    IEnumerator wait()
    {
        yield return new WaitForSeconds(3f);
         dummyloading.SetActive(true);
        // Deactivating this object also stops its coroutines, but wait has already done its work
        // by this point.
        gameObject.SetActive(false); 
    }

    void Update()
    {

    }
} 
