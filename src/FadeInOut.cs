using UnityEngine;
using System;

/// <summary>
/// A screen cover whose opacity moves over fadeTime seconds; once fadeOut has covered the screen
/// it loads the next scene.
/// </summary>
[Serializable]
public class FadeInOut : MonoBehaviour {
	public float fadeTime = 0.5f;
	public float opacity = 0;
	
	private float direction = 0;
	private String nextScene;
	
	public void fadeIn() {
		opacity = 1;
		direction = -1;
	}
	
	public void fadeOut(String whichScene) {
		direction = 1;
		nextScene = whichScene;
	}
	
	public void  Update (){
		opacity = Math.Clamp(opacity + direction * Time.deltaTime / fadeTime, 0, 1);
		if (opacity == 1 && nextScene != null) {
			Application.LoadLevel(nextScene);
			nextScene = null;
		}
	}
}
