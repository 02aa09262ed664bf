using UnityEngine;
using System;

/// <summary>
/// The mission clock: counts down in seconds while riding and stops at exactly 0.
/// </summary>
[Serializable]
public class Clock : MonoBehaviour {
	public float gameClock;
	
	private GameControl gameControl;
	
	public void  Start (){
		gameControl = FindObjectOfType(typeof(GameControl)) as GameControl;
	}
	
	public void  Update (){
		if (gameControl.status == 1)
			gameClock = Math.Max(gameClock - Time.deltaTime, 0);
	}
}
