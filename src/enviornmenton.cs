/*
 * On Awake, switches on every object in the enviornment array, then reads the ADSUNLOCK
 * preference.
 */
using UnityEngine;

public class enviornmenton : MonoBehaviour {

    /// <summary>
    /// Every slot must be assigned, because Awake dereferences each entry.
    /// </summary>
    public GameObject[] enviornment;
	void Awake() {
        
        for (int i = 0; i < enviornment.Length; i++)
        {
            enviornment[i].gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("ADSUNLOCK") == 0)
            {
        }

    }
    void Update () {
		
	}
}
