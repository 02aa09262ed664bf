/*
 * Spinning pickup: when Player1 comes within pickupDist, it plays a sound, adds score and
 * optionally one mission pickup to GameControl, then rests for 200 frames, moved 2000 units down
 * if hide is set and back up once the wait ends.
 */
using UnityEngine;
using System;

[Serializable]
public class HintCrate : MonoBehaviour {
	public Vector3 spinVector = new Vector3(0,90,0);
	public int score = 1000;
	public int pickupDist = 5;
	public bool missionPickup = true;
	public bool showHint = false;
	public AudioClip audioPickup;
	public bool hide = true;

	private GameControl gameControl;
	private GameObject myPlayer;
	private int ready = 1;
	private int pickupCount = 0;

	

	public void  Start (){
		myPlayer = GameObject.Find("Player1");
		gameControl = FindObjectOfType(typeof(GameControl)) as GameControl;	
	}

	/// <summary>
	/// While pickupCount is above zero nothing happens. On the frame it reaches zero after a
	/// pickup, the crate is restored and checked again straight away.
	/// </summary>
	public void  Update (){
		pickupCount--;
		if (pickupCount == 0 && ready == 0) {
			ready = 1;
			if (hide) {
				Vector3 temp;
				float yTemp;
				yTemp = transform.position.y + 2000;
				temp = transform.position;
				temp.y = yTemp;
				transform.position = temp;
			}
		} else if (pickupCount > 0) {
			return;
		}
		
		if (spinVector != Vector3.zero) {
			transform.Rotate (spinVector * Time.deltaTime);
		}
		
		float dist = Vector3.Distance(transform.position, myPlayer.transform.position);		
		if (dist < pickupDist) {		
			audio.PlayOneShot(audioPickup);			
			gameControl.updateScore(score);
			if (missionPickup) 
				gameControl.updatePickups(1);			
			// GameControl only counts score and pickups during a live run, so a touch at other
			// times still starts the wait but adds nothing.
			pickupCount = 200;
			ready = 0;
			if (hide) {
				Vector3 temp;
				float yTemp;
				yTemp = transform.position.y - 2000;
				temp = transform.position;
				temp.y = yTemp;
				transform.position = temp;
			}
		}
		
	}
}
