// Stand-ins for the outside packages the scripts import, with only the members they use: the
// tweening library (imported, nothing called), the standard assets' camera and motion scripts, the
// car-physics package (driving is the engine's physics and is not rebuilt: these hold the flags the
// scripts set) and the ad service's UIData, which shows no ad.
using UnityEngine;

namespace DG.Tweening
{
}

namespace UnityStandardAssets.Utility
{
	public class SmoothFollow : MonoBehaviour
	{
		public Transform target;
	}

	public class AutoMoveAndRotate : MonoBehaviour
	{
	}
}

public class RCC_CarControllerV3 : MonoBehaviour
{
	public bool canControl;
}

public class RCC_AICarController : MonoBehaviour
{
	public int currentWaypoint;
}

public class RCC_AIWaypointsContainer : MonoBehaviour
{
	public Transform target;
}

public class RCC_UIController : MonoBehaviour
{
	public bool pressing;
}

public class RCC_Settings
{
	public static readonly RCC_Settings instance = new RCC_Settings();
	public bool useSteeringWheelForSteering;
	public bool useAccelerometerForSteering;
}

/// <summary>The ad service: set up when its object wakes, kept across scene loads. ShowAd shows
/// no ad; it prints and records the request.</summary>
public class UIData : MonoBehaviour
{
	public static UIData _Instance;
	public int Id;

	void Awake()
	{
		_Instance = this;
		DontDestroyOnLoad(gameObject);
	}

	public void ShowAd()
	{
		Engine.Say("ad requested");
	}
}
