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
        // The vehicle the player chose, saved as Gameplay reads it; a missing key gives 0, the
        // first vehicle. The saved number must be a valid index into vehicles.
        int vehicleId = PlayerPrefs.GetInt("VehicleNumber",0);
        _target.GetComponent<RCC_AIWaypointsContainer>().target = vehicles[vehicleId].transform;
    }

}
