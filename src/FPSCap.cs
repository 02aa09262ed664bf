using UnityEngine;
using System.Threading;
 
// Lets clients match the server frame rate.
public class FPSCap : MonoBehaviour
{
  public float frameRate;
  private float theDeltaTime;
  private float oldTime;
  private float curTime;
  private float timeTaken;

	public FPSCap()
	{
		frameRate = 30;
	}
  // Keep alive across scene loads
  private 
    void Awake()
    {
      DontDestroyOnLoad(this);
    }
 
  // Measure time each frame.
  void Start()
  {
    // At 30 Hz this gives about 0.0333 s per frame.
    theDeltaTime = 1.0f / frameRate; // convert from hertz to period.
    oldTime = Time.realtimeSinceStartup;
  }
 
  // Cap fps by waiting out the rest of the frame period
  void LateUpdate()
  {
    curTime = Time.realtimeSinceStartup;
    timeTaken = curTime - oldTime;
 
    if (timeTaken < theDeltaTime)
    {
      // The int cast drops fractions, so the wait can fall up to a millisecond short.
      Thread.Sleep((int)(1000.0f * (theDeltaTime - timeTaken)));
    }
    // Read the clock again after sleeping so the next frame is measured from the end of this wait.
    oldTime = Time.realtimeSinceStartup;
  }
}
