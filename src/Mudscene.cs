/*
 * Mud zone that, on trigger entry, shows a mud particle and hands its own tag to the
 * material-change component matched to the entering racer's tag, then hides the effects two
 * seconds later.
 */
using UnityEngine;
using System.Collections;

public class Mudscene : MonoBehaviour
{
	public GameObject mudparticle,_mudimage;
	matterialchange _materialss;
    matterialchange1 _materialss1;
	matterialchange2 _materialss2;
	matterialchange3 _materialss3;

    // Use this for initialization
    void Start()
    {
		StartCoroutine(getref());
    }

	/// <summary>
	/// Looks up the four material-change components one second after Start; the fields stay null
	/// until then.
	/// </summary>
	IEnumerator getref(){
		yield return new WaitForSeconds (1f);
        _materialss = FindObjectOfType<matterialchange>();
        _materialss1 = FindObjectOfType<matterialchange1>();
		_materialss2 = FindObjectOfType<matterialchange2>();
		_materialss3 = FindObjectOfType<matterialchange3> ();

    }

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player") {
			mudparticle.SetActive(true);
			_mudimage.SetActive(true);
			_materialss.mattchange(this.gameObject.tag);
			StartCoroutine (wait ());
		}
     
        // Enemy racers get the particle but not _mudimage, though wait still hides it.
        if (col.gameObject.tag == "Enemy")
        {

            mudparticle.SetActive(true);
            _materialss1.mattchange(this.gameObject.tag);
            StartCoroutine(wait());

        }
		if (col.gameObject.tag == "Enemy1") {

			mudparticle.SetActive(true);
			_materialss2.mattchange (this.gameObject.tag);
			StartCoroutine(wait());

		}
		if (col.gameObject.tag == "Enemy2") {
			mudparticle.SetActive(true);
			_materialss3.mattchange (this.gameObject.tag);
			StartCoroutine(wait());
		}
        // No wait is started here, so the particle stays on until another entry's wait hides it.
        if (col.gameObject.tag == "enemytire")
        {
            mudparticle.SetActive(true);
        }
	}
	IEnumerator wait()
	{
		yield return new WaitForSeconds(2f);
		mudparticle.SetActive(false);
		_mudimage.SetActive(false);
	}
}
