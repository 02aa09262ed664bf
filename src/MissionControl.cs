using UnityEngine;
using System;

/// <summary>
/// The level's mission settings: what the pickups are called and the medal scores.
/// </summary>
[Serializable]
public class MissionControl : MonoBehaviour {
	public String pickupName = "pickups";
	public int goldScore;
	public int silverScore;
	public int bronzeScore;
}
