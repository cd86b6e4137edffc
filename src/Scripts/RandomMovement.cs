/*
 * Moves its object endlessly between random points inside the min/max box set in the Inspector.
 * Each linear five-second move calls changePosition when it finishes, and that method starts the
 * next move with a new random target. The float form of Random.Range includes both ends, so equal
 * min and max values fix that axis.
 */
using UnityEngine;

public class RandomMovement : MonoBehaviour {

	public float maxHeight;
	public float maxWidth;
	
	public float minHeight;
	public float minWidth;	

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
		 iTween.MoveTo(this.gameObject,iTween.Hash("x", GetRandomNumber(minWidth,maxWidth),"y", GetRandomNumber(minHeight,maxHeight), "time", 5f,"onComplete","changePosition","onCompleteTarget",this.gameObject,"easeType",iTween.EaseType.linear));
	}
	
	public  float GetRandomNumber(float minimum, float maximum)
	{
	    return Random.Range(minimum, maximum);  
	}
}
