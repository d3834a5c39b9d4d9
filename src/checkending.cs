/*
 * Scores the finish trigger by counting arrivals of the player and of cars tagged Enemy, Enemy1 or
 * Enemy2, and parks each enemy car a second after it arrives. When the player arrives, it checks
 * that every checkpoint in checkpoints is inactive. If so, it awards points for first place at the
 * level saved under LeveNo and reports the result to Gameplay through setCount, or through
 * setCount3 for places two to four. Every player arrival adds that entry's points to the saved
 * Points total and shows the sum in _pointstext.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class checkending : MonoBehaviour
{
    /// <summary>
    /// Parking spots for the enemy cars: slot 0 for Enemy, 1 for Enemy1 and 2 for Enemy2. The array
    /// needs at least three entries once those cars arrive.
    /// </summary>
    public GameObject[] _transformpos;
    [SerializeField] private Gameplay _gameplay;

    /// <summary>
    /// Arrival order shared by all cars. Each entry of a Player or Enemy-tagged collider adds one,
    /// so a player who finishes first sees 1. It never resets while this component lives, and a
    /// second entry by the same car also counts.
    /// </summary>
    private int position=0;
    public Text _pointstext;
    /// <summary>
    /// Points earned by the current player entry. It stays zero unless the player arrived first
    /// with every checkpoint passed.
    /// </summary>
    private int _points=0;
    /// <summary>
    /// Checkpoint objects that must all be inactive before the finish counts. An empty array skips
    /// both setCount2 and scoring, so only zero is added to the total.
    /// </summary>
    public GameObject[] checkpoints;

    void Start()
    {
        // Replaces any Inspector-assigned Gameplay with the first one found in the scene.
        _gameplay = FindObjectOfType<Gameplay>();
    }
    void OnTriggerEnter(Collider col)
    {
        // The three tags are checked independently, and a collider has one tag, so at most one
        // parking coroutine starts per entry.
        if(col.gameObject.tag=="Enemy")
        {
            StartCoroutine(waitforenemy(col));
        }
        if (col.gameObject.tag == "Enemy1")
        {
            StartCoroutine(waitforenemy1(col));
        }
        if (col.gameObject.tag == "Enemy2")
        {
            StartCoroutine(waitforenemy2(col));
        }
        // Any other tag leaves the arrival order untouched. A player entry that ends in setCount2
        // still counts. The count is raised before the scoring below, so the player's own entry is
        // included: two enemies ahead make the player's position 3.
        if(col.gameObject.tag=="Enemy" || col.gameObject.tag == "Enemy1" || col.gameObject.tag == "Enemy2"||col.gameObject.tag=="Player")
        {
            position += 1;
        }
        if (col.gameObject.tag == "Player")
        {
            // Cleared on every player entry, so a place that earns nothing adds 0 to the total
            // rather than an earlier entry's points.
            _points = 0;
            // The first checkpoint still active calls setCount2 and ends the check; only when all
            // are inactive does the last one run the level scoring block, once.
            for (int i = 0; i < checkpoints.Length; i++)
            {
                if (checkpoints[i].activeSelf)
                {
                    // This object's own tag is passed on, the same argument the scoring calls use.
                    _gameplay.setCount2(gameObject.tag);
                    break;
                }
                else if (i == checkpoints.Length - 1)
                {
                    // Only the block that matches the saved level runs, and each gives first place
                    // the level times 100, so level 4 gives 400. GetInt returns 0 for a missing
                    // key, and any level outside 1 to 10 matches no block, so nothing is reported
                    // and 0 is added.
                    if (PlayerPrefs.GetInt("LeveNo") == 1)
                    {

                        // The tag test repeats the enclosing check and always holds here, so only
                        // the position decides. Positions above 4 match none of the tests, so a
                        // fifth arrival reports nothing.
                        if (col.gameObject.tag == "Player" && position == 1)
                        {
                            // Points1 keeps only the latest first-place award, overwritten on each
                            // win, apart from the running total.
                            _points = 100;
                            PlayerPrefs.SetInt("Points1", _points);
                            _gameplay.setCount(gameObject.tag);

                        }
                        // Second, third and fourth place all get the same setCount3 call and no
                        // points.
                        if (col.gameObject.tag == "Player" && position == 2)
                        {
                            _gameplay.setCount3(gameObject.tag);
                            

                        }
                        if (col.gameObject.tag == "Player" && position == 3)
                        {
                            _gameplay.setCount3(gameObject.tag);


                        }
                        if (col.gameObject.tag == "Player" && position == 4)
                        {
                            _gameplay.setCount3(gameObject.tag);
                          
                        }
                    }
                    // Same layout as level 1, with 200 for first place.
                    if (PlayerPrefs.GetInt("LeveNo") == 2)
                    {

                        if (col.gameObject.tag == "Player" && position == 1)
                        {
                            _points = 200;
                            PlayerPrefs.SetInt("Points1", _points);
                            _gameplay.setCount(gameObject.tag);

                        }
                        if (col.gameObject.tag == "Player" && position == 2)
                        {
                            _gameplay.setCount3(gameObject.tag);


                        }
                        if (col.gameObject.tag == "Player" && position == 3)
                        {
                            _gameplay.setCount3(gameObject.tag);


                        }
                        if (col.gameObject.tag == "Player" && position == 4)
                        {
                            _gameplay.setCount3(gameObject.tag);

                        }
                    }
                    // Level 3 awards 300 for first place; the blocks up to level 10 keep adding
                    // 100 per level.
                    if (PlayerPrefs.GetInt("LeveNo") == 3)
                    {

                        if (col.gameObject.tag == "Player" && position == 1)
                        {
                            _points = 300;
                            PlayerPrefs.SetInt("Points1", _points);
                            _gameplay.setCount(gameObject.tag);

                        }
                        if (col.gameObject.tag == "Player" && position == 2)
                        {
                            _gameplay.setCount3(gameObject.tag);


                        }
                        if (col.gameObject.tag == "Player" && position == 3)
                        {
                            _gameplay.setCount3(gameObject.tag);


                        }
                        if (col.gameObject.tag == "Player" && position == 4)
                        {
                            _gameplay.setCount3(gameObject.tag);

                        }
                    }
                    if (PlayerPrefs.GetInt("LeveNo") == 4)
                    {

                        if (col.gameObject.tag == "Player" && position == 1)
                        {
                            _points = 400;
                            PlayerPrefs.SetInt("Points1", _points);
                            _gameplay.setCount(gameObject.tag);

                        }
                        if (col.gameObject.tag == "Player" && position == 2)
                        {
                            _gameplay.setCount3(gameObject.tag);


                        }
                        if (col.gameObject.tag == "Player" && position == 3)
                        {
                            _gameplay.setCount3(gameObject.tag);


                        }
                        if (col.gameObject.tag == "Player" && position == 4)
                        {
                            _gameplay.setCount3(gameObject.tag);

                        }
                    }
                    if (PlayerPrefs.GetInt("LeveNo") == 5)
                    {

                        if (col.gameObject.tag == "Player" && position == 1)
                        {
                            _points = 500;
                            PlayerPrefs.SetInt("Points1", _points);
                            _gameplay.setCount(gameObject.tag);


                        }
                        if (col.gameObject.tag == "Player" && position == 2)
                        {
                            _gameplay.setCount3(gameObject.tag);


                        }
                        if (col.gameObject.tag == "Player" && position == 3)
                        {
                            _gameplay.setCount3(gameObject.tag);


                        }
                        if (col.gameObject.tag == "Player" && position == 4)
                        {
                            _gameplay.setCount3(gameObject.tag);
                        }
                    }
                    if (PlayerPrefs.GetInt("LeveNo") == 6)
                    {

                        if (col.gameObject.tag == "Player" && position == 1)
                        {
                            _points = 600;
                            PlayerPrefs.SetInt("Points1", _points);
                            _gameplay.setCount(gameObject.tag);

                        }
                        if (col.gameObject.tag == "Player" && position == 2)
                        {
                            _gameplay.setCount3(gameObject.tag);


                        }
                        if (col.gameObject.tag == "Player" && position == 3)
                        {
                            _gameplay.setCount3(gameObject.tag);


                        }
                        if (col.gameObject.tag == "Player" && position == 4)
                        {
                            _gameplay.setCount3(gameObject.tag);

                        }
                    }
                    if (PlayerPrefs.GetInt("LeveNo") == 7)
                    {

                        if (col.gameObject.tag == "Player" && position == 1)
                        {
                            _points = 700;
                            PlayerPrefs.SetInt("Points1", _points);
                            _gameplay.setCount(gameObject.tag);

                        }
                        if (col.gameObject.tag == "Player" && position == 2)
                        {
                            _gameplay.setCount3(gameObject.tag);


                        }
                        if (col.gameObject.tag == "Player" && position == 3)
                        {
                            _gameplay.setCount3(gameObject.tag);


                        }
                        if (col.gameObject.tag == "Player" && position == 4)
                        {
                            _gameplay.setCount3(gameObject.tag);

                        }
                    }
                    if (PlayerPrefs.GetInt("LeveNo") == 8)
                    {

                        if (col.gameObject.tag == "Player" && position == 1)
                        {
                            _points = 800;
                            PlayerPrefs.SetInt("Points1", _points);
                            _gameplay.setCount(gameObject.tag);

                        }
                        if (col.gameObject.tag == "Player" && position == 2)
                        {
                            _gameplay.setCount3(gameObject.tag);


                        }
                        if (col.gameObject.tag == "Player" && position == 3)
                        {
                            _gameplay.setCount3(gameObject.tag);


                        }
                        if (col.gameObject.tag == "Player" && position == 4)
                        {
                            _gameplay.setCount3(gameObject.tag);

                        }
                    }
                    if (PlayerPrefs.GetInt("LeveNo") == 9)
                    {

                        if (col.gameObject.tag == "Player" && position == 1)
                        {
                            _points = 900;
                            PlayerPrefs.SetInt("Points1", _points);
                            _gameplay.setCount(gameObject.tag);

                        }
                        if (col.gameObject.tag == "Player" && position == 2)
                        {
                            _gameplay.setCount3(gameObject.tag);


                        }
                        if (col.gameObject.tag == "Player" && position == 3)
                        {
                            _gameplay.setCount3(gameObject.tag);


                        }
                        if (col.gameObject.tag == "Player" && position == 4)
                        {
                            _gameplay.setCount3(gameObject.tag);

                        }
                    }
                    // The highest level handled, where first place earns 1000.
                    if (PlayerPrefs.GetInt("LeveNo") == 10)
                    {

                        if (col.gameObject.tag == "Player" && position == 1)
                        {
                            _points = 1000;
                            PlayerPrefs.SetInt("Points1", _points);
                            _gameplay.setCount(gameObject.tag);

                        }
                        if (col.gameObject.tag == "Player" && position == 2)
                        {
                            _gameplay.setCount3(gameObject.tag);


                        }
                        if (col.gameObject.tag == "Player" && position == 3)
                        {
                            _gameplay.setCount3(gameObject.tag);


                        }
                        if (col.gameObject.tag == "Player" && position == 4)
                        {
                            _gameplay.setCount3(gameObject.tag);
                        }
                    }
                }

            }
            // The total is updated on the player's entry with what this entry earned: a place
            // that earns nothing adds nothing, whatever Points1 holds from an earlier win.
            int wholepoints = _points + PlayerPrefs.GetInt("Points");
            // Worked example: first place at level 3 with 500 already saved gives 300 + 500 = 800,
            // which is saved and shown. Second place adds 0 and shows 500.
            PlayerPrefs.SetInt("Points", wholepoints);
            // The label always shows the whole saved total, not just this entry's points.
            _pointstext.text = wholepoints.ToString();

        }
        
    }
    /// <summary>
    /// One second after an Enemy car enters, this stops its input and makes its body kinematic so
    /// physics no longer moves it. It then snaps the car onto parking slot 0.
    /// </summary>
    IEnumerator waitforenemy(Collider col)
    {
        yield return new WaitForSeconds(1);
        // The collider's object must carry an RCC_CarControllerV3 and a Rigidbody for these two
        // lines.
        col.gameObject.GetComponent<RCC_CarControllerV3>().canControl = false;
        col.gameObject.GetComponent<Rigidbody>().isKinematic = true;
        // Position and rotation are both copied, so the car sits on the marker and faces the same
        // way.
        col.gameObject.transform.position = _transformpos[0].transform.position;
       
        col.gameObject.transform.rotation = _transformpos[0].transform.rotation;
    }
    /// <summary>
    /// Same parking for an Enemy1 car, into slot 1.
    /// </summary>
    IEnumerator waitforenemy1(Collider col)
    {
        yield return new WaitForSeconds(1);
        col.gameObject.GetComponent<RCC_CarControllerV3>().canControl = false;
        col.gameObject.GetComponent<Rigidbody>().isKinematic = true;
        col.gameObject.transform.position = _transformpos[1].transform.position;
        col.gameObject.transform.rotation = _transformpos[1].transform.rotation;
    }
    /// <summary>
    /// Same parking for an Enemy2 car, into slot 2.
    /// </summary>
    IEnumerator waitforenemy2(Collider col)
    {
        yield return new WaitForSeconds(1);
        col.gameObject.GetComponent<RCC_CarControllerV3>().canControl = false;
        col.gameObject.GetComponent<Rigidbody>().isKinematic = true;
        col.gameObject.transform.position = _transformpos[2].transform.position;
        col.gameObject.transform.rotation = _transformpos[2].transform.rotation;
    }
}
