using UnityEngine;

/// <summary>
/// Every handler is empty, so enabling or disabling it does nothing itself.
/// </summary>
public class Myloading : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {


    }
    public void OnEnable()
    {

    }
    public void OnDisable()
    {
    }
}
