/*
 * A component whose Start only reads the integer ADSUNLOCK preference and tests it against zero.
 */
using UnityEngine;

public class dummyloadads : MonoBehaviour {

	void Start () {
        if (PlayerPrefs.GetInt("ADSUNLOCK")== 0)
        {
        }
    }
}
