/*
 * Repeats a linear punch on the object's scale with ping-pong looping. It punches only x when only
 * scaleX is positive, only y when only scaleY is, both when both are, and nothing when neither is.
 * The defaults punch both axes by 0.3 over 1.5 seconds.
 */
using UnityEngine;

public class punchScaleEffect : MonoBehaviour {

	public float scaleX=0.3f;
	public float scaleY=0.3f;
	public float time=1.5f;

	void Start () 
	{
		 if( scaleX > 0 && scaleY <= 0)
		{
			iTween.PunchScale(gameObject,iTween.Hash("x",scaleX,"easeType",iTween.EaseType.linear,"loopType",iTween.LoopType.pingPong,"time",time));
		}
		else if(scaleY > 0 && scaleX <= 0)
		{
			iTween.PunchScale(gameObject,iTween.Hash("y",scaleY,"easeType",iTween.EaseType.linear,"loopType",iTween.LoopType.pingPong,"time",time));
		}
		else if(scaleY > 0 && scaleX > 0)
		{
			iTween.PunchScale(gameObject,iTween.Hash("x",scaleX,"y",scaleY,"easeType",iTween.EaseType.linear,"loopType",iTween.LoopType.pingPong,"time",time));
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
