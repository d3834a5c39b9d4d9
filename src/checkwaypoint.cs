/*
 * At start, sets this AI car's current waypoint to _waypointnumber.
 */
using UnityEngine;


public class checkwaypoint : MonoBehaviour
{
    public int _waypointnumber;
    void Start()
    {
        gameObject.GetComponent<RCC_AICarController>().currentWaypoint = _waypointnumber;
    }

    void Update()
    {

    }
}
