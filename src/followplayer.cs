using UnityEngine;

/// <summary>
/// Points the AI waypoint container's target at the vehicle the player chose.
/// </summary>
public class followplayer : MonoBehaviour
{
    public GameObject[] vehicles;
    public RCC_AIWaypointsContainer _target;

    private void Awake()
    {
        // A missing key gives 0, the first vehicle. The saved id must be a valid index into
        // vehicles.
        int vehicleId = PlayerPrefs.GetInt("vehicle_id",0);
        _target.GetComponent<RCC_AIWaypointsContainer>().target = vehicles[vehicleId].transform;
    }

}
