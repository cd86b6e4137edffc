/*
 * Plays an intro on its object: it moves the object toward MOveTo while rotating it on x to
 * rotation, and stops all its tweens after time seconds. It then turns the rotation back toward 0
 * in a tenth of a second, resets the tk2dSprite scale to 1 and ends with a punch scale.
 */
using UnityEngine;
using System.Collections;

public class TitleEffect : MonoBehaviour {

	public Vector2 MOveTo;
	public float time;
	public float rotation;
	public float rotation_speed;
	// Use this for initialization
	void Start () {
		StartCoroutine(RotateAndMove());
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	IEnumerator RotateAndMove()
	{
		// A zero component leaves that axis alone. Example: MOveTo (3, 0) moves only x, (0, 2)
		// only y and (3, 2) both, while (0, 0) skips the move but still rotates.
		if(MOveTo.x != 0 && MOveTo.y == 0)
		{
			Debug.Log("hahah");
			iTween.MoveTo(gameObject,iTween.Hash("x",MOveTo.x,"time",time,"easeType",iTween.EaseType.linear));
		}
		else if(MOveTo.y != 0 && MOveTo.x == 0)
		{
			Debug.Log("hahah");		
			iTween.MoveTo(gameObject,iTween.Hash("y",MOveTo.y,"time",time,"easeType",iTween.EaseType.linear));
		}
		else if(MOveTo.x != 0 && MOveTo.y != 0)
		{
			Debug.Log("hahah");
			iTween.MoveTo(gameObject,iTween.Hash("x",MOveTo.x,"y",MOveTo.y,"time",time,"easeType",iTween.EaseType.linear));
		}
		iTween.RotateTo( this.gameObject,iTween.Hash("x",rotation,"speed", rotation_speed ,"time",time,"easeType",iTween.EaseType.linear));
      	yield return new WaitForSeconds(time);
		 // Cuts off any move or rotation still running before the reset tweens below begin.
		 iTween.Stop(this.gameObject);
		
	iTween.RotateTo( this.gameObject,iTween.Hash("x",0,"speed", rotation_speed ,"time",0.1,"easeType",iTween.EaseType.linear));
	// The object must carry a tk2dSprite; GetComponent returns null without one, and the scale
	// assignment then throws.
	this.gameObject.GetComponent<tk2dSprite>().scale = new Vector2(1,1);
	iTween.PunchScale(	gameObject	, iTween.Hash("x",1.2f	, "y", 1.2f 	, "time", 0.5));
	}
	
			
}
