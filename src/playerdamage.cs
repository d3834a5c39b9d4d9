/*
 * Tracks player health from collisions. In levels 1 to 10, read from LeveNo1, each hit by a Police
 * or enemy-tagged object takes damage off a health value that runs from 1 down. The value is
 * mirrored in the Health image fill. Update reports the loss to Gameplay once.
 */
using UnityEngine;
using UnityEngine.UI;

public class playerdamage : MonoBehaviour
{
    private Gameplay _gameplay;
    /// <summary>
    /// Starting from 1, fourteen hits leave about 0.076, which is still above 0.05, so a fifteenth
    /// hit applies and leaves about 0.01. After that, hits stop changing the value.
    /// </summary>
    private float damage = 0.066f;
    private float _health = 1;
     public Image Health;
    /// <summary>
    /// The flag is static, so all instances share it. It is cleared after the first report so
    /// setCount1 runs only once, and any instance's Start sets it again.
    /// </summary>
    public static bool ab;
    void Start()
    {
        _gameplay = FindObjectOfType<Gameplay>();
   ab = true; 
    }
    void OnCollisionEnter(Collision col)
    {
        if (PlayerPrefs.GetInt("LeveNo1") == 1 || PlayerPrefs.GetInt("LeveNo1") == 2 || PlayerPrefs.GetInt("LeveNo1") == 3 || PlayerPrefs.GetInt("LeveNo1") == 4 || PlayerPrefs.GetInt("LeveNo1") == 5 || PlayerPrefs.GetInt("LeveNo1") == 6 || PlayerPrefs.GetInt("LeveNo1") == 7 || PlayerPrefs.GetInt("LeveNo1") == 8 || PlayerPrefs.GetInt("LeveNo1") == 9 || PlayerPrefs.GetInt("LeveNo1") == 10)
        {
            if (col.gameObject.tag == "Police" || col.gameObject.tag == "Enemy" || col.gameObject.tag == "Enemy1" || col.gameObject.tag == "Enemy2")
            {
                if (_health > 0.05)
                {
                    _health = _health - damage;
                    Health.fillAmount = _health;
                }
                else if (_health <= 0)
                {
                }
            }
        }
        else
        {
            // Outside levels 1 to 10, any collision restores full health.
            _health = 1;
        }
    }
       void Update()
    {
        // The threshold 0.05 matches the guard in OnCollisionEnter, so health stuck just under it
        // still triggers the report.
        if (_health <= 0.05 && ab==true)
            {
            _gameplay.setCount1(gameObject.tag);
            ab = false; 
        }
    }
}
