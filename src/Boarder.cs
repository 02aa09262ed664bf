using UnityEngine;
using System;

/// <summary>
/// The rider; myAction names what it is doing ("inair", "grab", ...).
/// </summary>
[Serializable]
public class Boarder : MonoBehaviour {
	public String myAction = "";
}
