/*
 * Activates all police cars on Awake. On the first collision with a Player or enemy-tagged object,
 * it releases each one by making its rigidbody dynamic and enabling its controller, then starts
 * the police sound.
 */
using UnityEngine;

public class policecheck : MonoBehaviour {

    public GameObject[] _policecar;
    /// <summary>
    /// This latches to false after the first qualifying hit, so the release and the sound happen
    /// only once.
    /// </summary>
    bool check = true;
	void Awake() {
	   
	    for (int i = 0; i < _policecar.Length; i++)
	    {
	        _policecar[i].SetActive(true);
	    }
	}
    public void OnCollisionEnter(Collision col)
    {
        if (check)
        {
            if (col.gameObject.tag == "Enemy" || col.gameObject.tag == "Enemy1" || col.gameObject.tag == "Enemy2" || col.gameObject.tag == "Player")
            {
                for (int i = 0; i < _policecar.Length; i++)
                {
                    _policecar[i].GetComponent<Rigidbody>().isKinematic = false;
                    _policecar[i].GetComponent<RCC_CarControllerV3>().enabled = true;
                    // The push goes to this object, not to a police car, and is added once per
                    // array entry. With three cars, that is a force of 6 along this object's
                    // forward.
                    gameObject.GetComponent<Rigidbody>().AddForce(transform.forward * 2);
                }
                SoundManager.Instance.StartpoliceSound();
                check = false;
            }
        }
    }
}
