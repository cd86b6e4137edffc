/*
 * Moves its object between random points inside a box. Each linear five-second move calls
 * changePosition, which turns the object 90 degrees about z and starts the next move, so the first
 * move has no turn. The bounds are static, so changing them affects every instance at once.
 */
using UnityEngine;

public class insectsMovement : MonoBehaviour {

	public static float maxHeight = 3.858404f;
	public static float maxWidth = 2.386831f;
	
	public static float minHeight= -3.858404f;
	public static float minWidth= -2.386831f;	

	// Use this for initialization
	void Start () 
	{
		iTween.MoveTo(this.gameObject,iTween.Hash("x", GetRandomNumber(minWidth,maxWidth),"y", GetRandomNumber(minHeight,maxHeight), "time", 5f,"onComplete","changePosition","onCompleteTarget",this.gameObject,"easeType",iTween.EaseType.linear));
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	 void changePosition() 
	{
		this.gameObject.transform.Rotate(new Vector3(0,0,90));
		 iTween.MoveTo(this.gameObject,iTween.Hash("x", GetRandomNumber(minWidth,maxWidth),"y", GetRandomNumber(minHeight,maxHeight), "time", 5f,"onComplete","changePosition","onCompleteTarget",this.gameObject,"easeType",iTween.EaseType.linear));
	}
	
	public  float GetRandomNumber(float minimum, float maximum)
	{
	    return Random.Range(minimum, maximum);  
	}
}
