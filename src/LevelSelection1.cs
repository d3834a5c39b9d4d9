/*
 * Runs a level-selection screen: Start hides the first child of each unlocked level button and
 * shows the saved coin total, and choosing an unlocked level saves its number and plays a timed
 * loading sequence into Gameplay1; OnBack plays a similar one into GunSelection.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using DG.Tweening;

public class LevelSelection1 : MonoBehaviour
{

    int lastno;
    public GameObject Levels,Loading,dummyloading;
    public  Text totalcoins;
	void Start () {

        lastno = 0;
      	
        int levelnumber = PlayerPrefs.GetInt("UnlockLevels1");

        
        // GetInt returns 0 for a missing key, so the first run stores 1; levelnumber stays 0 here,
        // so the loop below then does nothing.
        if (levelnumber == 0)
        {
            PlayerPrefs.SetInt("UnlockLevels1", 1);
        }
        // Starts at child 1: with UnlockLevels1 = 3, buttons 1 and 2 have their first child
        // hidden.
        for (int i = 1; i < levelnumber; i++)
      	{

       		Levels.transform.GetChild(i).GetChild(0).gameObject.SetActive(false);

        }

        totalcoins.text = PlayerPrefs.GetInt("Points").ToString();
	}

    public void OnLevelSelect(int no)
    {
       
        if (Levels.transform.GetChild(no - 1).GetChild(0).gameObject.activeInHierarchy == false)
        {

            // Turns the previous 1-based number into a child index so that button can be whitened;
            // with no earlier choice, child 0 is whitened. Example: lastno 3 and no 5 whiten child
            // 2 and grey child 4.
            if (lastno != 0)
            {
                lastno--;
            }
          
            Levels.transform.GetChild(lastno).gameObject.GetComponent<Image>().color = Color.white;
            Levels.transform.GetChild(no - 1).gameObject.GetComponent<Image>().color = Color.grey;
            lastno = no;

            OnPlay();

        }

    }

    public void OnPlay()
    {
        if (lastno != 0)
        {
            SoundManager.Instance.ButtonSound();
            Loading.SetActive(true);
            PlayerPrefs.SetInt("LeveNo1", lastno);


            SoundManager.Instance.StopGamePlaySound();


            StartCoroutine(wait());
        
        }

        
        
    }
    /// <summary>
    /// Shows dummyloading three seconds after Loading, then loads the scene one second later.
    /// </summary>
    IEnumerator wait()
    {

        yield return new WaitForSeconds(3f);
        dummyloading.SetActive(true);
        Loading.SetActive(false);
        StartCoroutine(wait1());
    }

    IEnumerator wait1()
    {
        yield  return new WaitForSeconds(1f);
        Application.LoadLevel("Gameplay1");
    }
    public void OnBack()
    {
        SoundManager.Instance.ButtonSound();
        Loading.SetActive(true);
		StartCoroutine(loadingwait());
       
    }
    IEnumerator loadingwait()
    {

        yield return new WaitForSeconds(3f);
        dummyloading.SetActive(true);
        Loading.SetActive(false);
        StartCoroutine(loadingwait1());
    }
    IEnumerator loadingwait1()

    {
       
        yield return new WaitForSeconds(2f);
        Application.LoadLevel("GunSelection");
    }
    public void OnMoreApps()
    {
 SoundManager.Instance.ButtonSound();

        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");

    }
}
