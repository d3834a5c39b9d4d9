/*
 * Handles player-side scoring. On start it sets the listener volume, finds Gameplay and copies the
 * saved player name onto RacerInfo. _pointslevel turns a Finish result into level points, saves
 * them in PlayerPrefs and adds them to a running total shown in _pointstext. A MyFinish trigger
 * saves level points and notifies Gameplay through setCount4. Levels come from the LeveNo1 and
 * LeveNo2 preferences. Points1 holds the latest award and Points holds the accumulated total.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;

public class playerscri : MonoBehaviour
{
    /// <summary>
    /// This is found once in Start, so both scoring paths need Start to have run before they are
    /// called.
    /// </summary>
    private Gameplay _gameplay;
    public UnityEngine.UI.Text _pointstext;
    /// <summary>
    /// This only stages the value written to Points1 and is never read back from this field.
    /// </summary>
    int _points;
    void Start()
    {
        // This sets the global listener volume for the whole scene each time a player component
        // starts.
        AudioListener.volume = 0.6f;
        _gameplay = FindObjectOfType<Gameplay>();
        string str = PlayerPrefs.GetString("playername");
        // Writes the saved player name into the RacerInfo component on the same object.
        gameObject.GetComponent<RacerInfo>().name = str;
    }

    /// <summary>
    /// Takes a result tag from its caller. Finish awards level points, and any other tag reports
    /// the race through setCount1 with no points.
    /// </summary>
    public void _pointslevel(string Mytag)
    {
        // Points are 100 times the level number for levels 1 to 10, stored in "Points1"; any other
        // level stores nothing and calls no setCount.
        if (Mytag == "Finish")
        {
            // Each level check is independent, but only one can match because they all read the
            // same key.
            if (PlayerPrefs.GetInt("LeveNo1") == 1)
            {
                _points = 100;
                PlayerPrefs.SetInt("Points1", _points);
                _gameplay.setCount(gameObject.tag);
            }
            if (PlayerPrefs.GetInt("LeveNo1") == 2)
            {
                _points = 200;
                PlayerPrefs.SetInt("Points1", _points);
                _gameplay.setCount(gameObject.tag);
            }
            if (PlayerPrefs.GetInt("LeveNo1") == 3)
            {
                _points = 300;
                PlayerPrefs.SetInt("Points1", _points);
                _gameplay.setCount(gameObject.tag);

            }
            if (PlayerPrefs.GetInt("LeveNo1") == 4)
            {
                _points = 400;
                PlayerPrefs.SetInt("Points1", _points);
                _gameplay.setCount(gameObject.tag);

            }
            if (PlayerPrefs.GetInt("LeveNo1") == 5)
            {
                _points = 500;
                PlayerPrefs.SetInt("Points1", _points);
                _gameplay.setCount(gameObject.tag);
            }
            if (PlayerPrefs.GetInt("LeveNo1") == 6)
            {
                _points = 600;
                PlayerPrefs.SetInt("Points1", _points);
                _gameplay.setCount(gameObject.tag);

            }
            if (PlayerPrefs.GetInt("LeveNo1") == 7)
            {
                _points = 700;
                PlayerPrefs.SetInt("Points1", _points);
                _gameplay.setCount(gameObject.tag);

            }
            if (PlayerPrefs.GetInt("LeveNo1") == 8)
            {
                _points = 800;
                PlayerPrefs.SetInt("Points1", _points);
                _gameplay.setCount(gameObject.tag);
            }
            if (PlayerPrefs.GetInt("LeveNo1") == 9)
            {
                _points = 900;
                PlayerPrefs.SetInt("Points1", _points);
                _gameplay.setCount(gameObject.tag);
            }
            if (PlayerPrefs.GetInt("LeveNo1") == 10)
            {
                _points = 1000;
                PlayerPrefs.SetInt("Points1", _points);
                _gameplay.setCount(gameObject.tag);
            }


            // Example: if Points holds 1500 and the level is 3, Points1 becomes 300, and Points
            // becomes 1800, which the text then shows. For a level outside 1 to 10, Points1 still
            // holds whatever was last stored there, and that value is added as is.
            int wholepoints = PlayerPrefs.GetInt("Points") + PlayerPrefs.GetInt("Points1");
            PlayerPrefs.SetInt("Points", wholepoints);
            _pointstext.text = wholepoints.ToString();

        }
        else
        {
            _gameplay.setCount1(gameObject.tag);
        }
    }
    /// <summary>
    /// A MyFinish trigger follows LeveNo2 rather than LeveNo1 and reports through setCount4. It
    /// stores Points1 the same way but neither adds to Points nor updates the text.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "MyFinish")
        {
            if (PlayerPrefs.GetInt("LeveNo2") == 1)
            {
                _points = 100;
                PlayerPrefs.SetInt("Points1", _points);
                _gameplay.setCount4(gameObject.tag);
            }
            if (PlayerPrefs.GetInt("LeveNo2") == 2)
            {
                _points = 200;
                PlayerPrefs.SetInt("Points1", _points);
                _gameplay.setCount4(gameObject.tag);
            }
            if (PlayerPrefs.GetInt("LeveNo2") == 3)
            {
                _points = 300;
                PlayerPrefs.SetInt("Points1", _points);
                _gameplay.setCount4(gameObject.tag);
            }
            if (PlayerPrefs.GetInt("LeveNo2") == 4)
            {
                _points = 400;
                PlayerPrefs.SetInt("Points1", _points);
                _gameplay.setCount4(gameObject.tag);
            }
            if (PlayerPrefs.GetInt("LeveNo2") == 5)
            {
                _points = 500;
                PlayerPrefs.SetInt("Points1", _points);
                _gameplay.setCount4(gameObject.tag);
            }
            if (PlayerPrefs.GetInt("LeveNo2") == 6)
            {
                _points = 600;
                PlayerPrefs.SetInt("Points1", _points);
                _gameplay.setCount4(gameObject.tag);
            }
            if (PlayerPrefs.GetInt("LeveNo2") == 7)
            {
                _points = 700;
                PlayerPrefs.SetInt("Points1", _points);
                _gameplay.setCount4(gameObject.tag);
            }
            if (PlayerPrefs.GetInt("LeveNo2") == 8)
            {
                _points = 800;
                PlayerPrefs.SetInt("Points1", _points);
                _gameplay.setCount4(gameObject.tag);
            }
            if (PlayerPrefs.GetInt("LeveNo2") == 9)
            {
                _points = 900;
                PlayerPrefs.SetInt("Points1", _points);
                _gameplay.setCount4(gameObject.tag);
            }
            if (PlayerPrefs.GetInt("LeveNo2") == 10)
            {
                _points = 1000;
                PlayerPrefs.SetInt("Points1", _points);
                _gameplay.setCount4(gameObject.tag);
            }
        }
    }
}
