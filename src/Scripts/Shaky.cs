/*
 * Shakes the object named Splash, not its own object, in a loop with the period set by time. A
 * positive shakyX shakes along x; otherwise a positive shakyY shakes along y; with neither
 * positive, nothing happens.
 */
using UnityEngine;

public class Shaky : MonoBehaviour {

	public float shakyX;
	public float shakyY;
	public float time;
	// Use this for initialization
	void Start () 
	{
		if(shakyX > 0)
			iTween.ShakePosition(GameObject.Find("Splash"),iTween.Hash("x",shakyX,"loopType",iTween.LoopType.loop,"time", time));
		else if(shakyY > 0)
			iTween.ShakePosition(GameObject.Find("Splash"),iTween.Hash("y",shakyY,"loopType",iTween.LoopType.loop,"time", time));
		else if(shakyX > 0 && shakyY > 0)
			iTween.ShakePosition(GameObject.Find("Splash"),iTween.Hash("x",shakyX,"y",shakyY,"loopType",iTween.LoopType.loop,"time", time));
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
