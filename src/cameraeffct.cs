/*
 * A player entering this trigger swaps the main camera for a second camera plus overlay and slows
 * time to a fifth.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class cameraeffct : MonoBehaviour
{
    public GameObject secondcam;
    public GameObject maincam;
    public GameObject camimage;
    void Start()
    {

    }
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {

            secondcam.SetActive(true);
            maincam.SetActive(false);
            camimage.SetActive(true);
            Time.timeScale = 0.2f;
            StartCoroutine(wait());
        }
    }
    IEnumerator wait()
    {
        // WaitForSeconds uses scaled time, so at 0.2 this lasts 0.6 / 0.2 = 3 real seconds.
        yield return new WaitForSeconds(.6f);
        Time.timeScale = 1;
        maincam.SetActive(true);
        camimage.SetActive(false);
        secondcam.SetActive(false);
        // Deactivating this object keeps it from triggering again.
        gameObject.SetActive(false);
      
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
