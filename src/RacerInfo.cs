using UnityEngine;

public class RacerInfo : MonoBehaviour
{
    /// <summary>
    /// Shown on the results board; this field hides the inherited Object.name.
    /// </summary>
    public string name;
    // Use this for initialization
    void Start()
    {

    }
    
    // Update is called once per frame
    void Update()
    {

    }
}
