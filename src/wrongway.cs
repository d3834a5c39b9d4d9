/*
 * When a Player-tagged collider enters, runs a chain of timed coroutines over _text. Each step
 * hides the current entry and shows the next one. After entry 6 is shown, the game freezes by
 * setting the time scale to zero.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class wrongway : MonoBehaviour
{

    /// <summary>
    /// Needs at least seven entries, indexed 0 to 6.
    /// </summary>
    public GameObject[] _text;

    void Start()
    {

    }
    /// <summary>
    /// Every entry starts a fresh chain, so entering again before a chain ends runs two sequences
    /// overlapped.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            StartCoroutine(wait());
        }
    }
    /// <summary>
    /// Timed from the trigger, entry 0 appears at 1 s and each later entry 2 s after the previous
    /// one, so entry 6 appears at 1 + 6 × 2 = 13 s.
    /// </summary>
    IEnumerator wait()
    {
        yield return new WaitForSeconds(1f);
        _text[0].gameObject.SetActive(true);
        StartCoroutine(wait1());
    }
    IEnumerator wait1()
    {
        yield return new WaitForSeconds(2f);
        _text[0].gameObject.SetActive(false);
        _text[1].gameObject.SetActive(true);
        StartCoroutine(wait2());
    }
    IEnumerator wait2()
    {
        yield return new WaitForSeconds(2f);
        _text[1].gameObject.SetActive(false);
        _text[2].gameObject.SetActive(true);
        StartCoroutine(wait3());
    }
    IEnumerator wait3()
    {
        yield return new WaitForSeconds(2f);
        _text[2].gameObject.SetActive(false);
        _text[3].gameObject.SetActive(true);
        StartCoroutine(wait4());
    }
    IEnumerator wait4()
    {
        yield return new WaitForSeconds(2f);
        _text[3].gameObject.SetActive(false);
        _text[4].gameObject.SetActive(true);
        StartCoroutine(wait5());
    }
    IEnumerator wait5()
    {
        yield return new WaitForSeconds(2f);
        _text[4].gameObject.SetActive(false);
        _text[5].gameObject.SetActive(true);
        StartCoroutine(wait6());
    }
    IEnumerator wait6()
    {
        yield return new WaitForSeconds(2f);
        _text[5].gameObject.SetActive(false);
        _text[6].gameObject.SetActive(true);
        // A time scale of zero stops scaled time, so WaitForSeconds-based waits and physics stay
        // halted until some other code restores the time scale.
        Time.timeScale = 0;
    }

} 
