/*
 * Aims a menu camera and turns the menu's player model each frame, based on GameControl's current
 * menu name. LateUpdate maps the menu to a target index, sets the model's yaw, then eases the
 * camera toward that target for about 1.5 seconds after each change, and afterwards sways it
 * around its start position by device tilt.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class MenuCamera : MonoBehaviour
{
	public Transform[] targets;

	public int targetID;

	private GameObject myPlayer;

	private Vector3 myOrigin;

	private GameControl gameControl;

	private int changeCount;

	private int lastTargetID;

	private float targetAngle;

	public MenuCamera()
	{
		targetID = 0;
		changeCount = 100;
		lastTargetID = 0;
		targetAngle = 208f;
	}

	public void Awake()
	{
		myOrigin = transform.position;
	}

	public void Start()
	{
		gameControl = (GameControl)UnityEngine.Object.FindObjectOfType(typeof(GameControl));
		myPlayer = GameObject.Find("CrazyBoarder");
	}

	public void LateUpdate()
	{
		changeCount = checked(changeCount + 1);
		lastTargetID = targetID;
		targetAngle = 208f;
		if(gameControl.menu == "boards" || gameControl.menu == "outfits")
		{
			targetID = 1;
		}
		else
		{
			if(gameControl.menu == "instructions" || gameControl.menu == "credits" || gameControl.menu == "upsell")
			{
				targetID = 2;
			}
			else
			{
				if(gameControl.menu == "grabs" || gameControl.menu == "grabassign" || gameControl.menu == "grablayout")
				{
					targetID = 3;
					// In grab menus the angle runs 50 degrees per second ahead of the current yaw,
					// so the model keeps spinning.
					targetAngle = myPlayer.transform.localEulerAngles.y + Time.deltaTime * 50f;
				}
				else
				{
					targetID = 0;
				}
			}
		}
		// LerpAngle clamps t to 1, so after the first second the model snaps straight to
		// targetAngle.
		float playerAngle = Mathf.LerpAngle(myPlayer.transform.localEulerAngles.y, targetAngle, Time.time);
		myPlayer.transform.localEulerAngles = new Vector3(270f, playerAngle, 0f);
		if(lastTargetID != targetID)
		{
			changeCount = 0;
		}
		// This product approximates seconds since the target changed; at 0.02-second frames, 75
		// frames give 1.5.
		if(changeCount * Time.deltaTime < 1.5f)
		{
			// LookAt only computes the goal rotation; the old rotation is restored so Slerp starts
			// from it.
			Quaternion rotation = this.transform.rotation;
			this.transform.LookAt(targets[RuntimeServices.NormalizeArrayIndex(targets, targetID)]);
			Quaternion targetRotation = this.transform.rotation;
			this.transform.rotation = rotation;
			this.transform.rotation = Quaternion.Slerp(this.transform.rotation, targetRotation, Time.deltaTime * 5f);
		}
		else
		{
			float tiltX = iPhoneInput.acceleration.x * -1;
			float tiltY = iPhoneInput.acceleration.y * -1;
			if(Mathf.Abs(tiltY) > 0.1f || Mathf.Abs(tiltX) > 0.1f)
			{
				// The camera moves a tenth of the remaining distance toward the tilt-offset origin
				// each frame.
				this.transform.position = this.transform.position + (myOrigin + new Vector3(tiltY * 2f, tiltX - 0.5f, 0f) - this.transform.position) / 10f;
				this.transform.LookAt(targets[RuntimeServices.NormalizeArrayIndex(targets, targetID)]);
			}
		}
	}

	public void Main()
	{
	}
}
