/*
 * Handles the player's finish and fail triggers: reaching ending1 stops the timer and music, hands
 * sound and motion to the ending1 object's camera, and reports the finish to Gameplay after a
 * delay; entering failed reports at once.
 */
using UnityEngine;
using System.Collections;

public class  Playerscrip: MonoBehaviour {

  	public  GameObject[] _maincamera;
	public  TimeCounter _time;
	GameObject _came;
	Gameplay _gameplay;

	// Use this for initialization
	void Start () {

		_gameplay = FindObjectOfType<Gameplay> ();
	
	}
	void OnTriggerEnter(Collider col)
	{       
		if (col.gameObject.tag == "ending1") {
			_time.check = false;
			SoundManager.Instance.StopGamePlaySound ();
			_came = GameObject.Find ("ending1");
			_came.transform.GetChild (0).GetComponent<AudioListener> ().enabled = true;
			_came.GetComponent<UnityStandardAssets.Utility.AutoMoveAndRotate> ().enabled = true;
			for (int i = 0; i < _maincamera.Length; i++) {
				_maincamera[i].SetActive(false);
			}

			StartCoroutine (finishwait());

		}
        if (col.gameObject.tag == "failed")
        {
            _gameplay.setCount1(this.gameObject.tag);
        }
    }
	/// <summary>
	/// Freezes the body after 0.5 s; stillwait then adds 4 s, so setCount runs 4.5 s after the
	/// trigger.
	/// </summary>
	IEnumerator finishwait(){
		yield return new WaitForSeconds(0.5f);
		this.gameObject.GetComponent<Rigidbody> ().isKinematic = true;
		StartCoroutine (stillwait ());


	}
	IEnumerator stillwait(){
		yield return new WaitForSeconds (4f);
		_gameplay.setCount (this.gameObject.tag);


	}
}
