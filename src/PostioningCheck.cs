/*
 * Finish-line ranking: each racer entry increments a running position and writes that racer's
 * RacerInfo name into the matching place label, and when the player enters, the player's place is
 * shown too.
 */
using UnityEngine;
using UnityEngine.UI;
public class PostioningCheck : MonoBehaviour
{
	bool flag = true;
	/// <summary>
	/// Count of racer entries so far; it is never reset here, so a racer crossing twice takes
	/// another place.
	/// </summary>
	public int position;
    public Text first,two,three,four,playernumbering;
    public static int count1;
    static int count=0;
	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{
    
    }
	void OnTriggerEnter(Collider obj)
	{

		// Only the four racer tags count; any other collider leaves position unchanged.
		if (obj.gameObject.tag == "Enemy" || obj.gameObject.tag == "Enemy1" || obj.gameObject.tag == "Enemy2" || obj.gameObject.tag == "Player")
        {
       
            position++;
          
            // Entries past the fourth still raise position but write no label.
            if (position == 1)
            {
                first.text = obj.gameObject.GetComponent<RacerInfo>().name;
               
            }
            if (position == 2)
            {
                two.text = obj.gameObject.GetComponent<RacerInfo>().name;
              
            }
            if (position == 3)
            {
                three.text = obj.gameObject.GetComponent<RacerInfo>().name ;
               
            }
            if (position == 4)
            {
                four.text = obj.gameObject.GetComponent<RacerInfo>().name;
              
            }

            
            
                    // playernumbering is only set for places 1 to 4; every branch writes the same
                    // position string, so the player entering third shows 3.
                    if (obj.gameObject.tag == "Player")
                    {
                        if (position == 1)
                        {
                            playernumbering.text = position.ToString();
                          
                        }
                        if (position == 2)
                        {
                            playernumbering.text =  position.ToString();
                         
                        }
                        if (position == 3)
                        {
                            playernumbering.text = position.ToString();
                            
                        }
                        if (position == 4)
                        {
                            playernumbering.text = position.ToString();
                            
                        }
                    }
             
        }
		

	}
}
