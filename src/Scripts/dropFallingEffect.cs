/*
 * Loops its object along a straight line. It moves linearly to (finalx, finaly) over time seconds,
 * jumps back to (initialx, initialy) and repeats forever. The first pass starts from the object's
 * scene position, not from the initial point.
 */
using UnityEngine;
using System.Collections;

public class dropFallingEffect : MonoBehaviour {

	public float finalx;
	public float finaly;
	public float initialx;
	public float initialy;
	public float time;
	 bool twist =false;
	float newPosx;
	float newPosy;

	// Use this for initialization
	void Start () 
	{
		moveLeft();
	}
	
	void moveLeft()
	{
		iTween.MoveTo(gameObject, iTween.Hash("x", finalx,"y" ,finaly,"time",time,"easeType",iTween.EaseType.linear));
		StartCoroutine(reposition());
	}
	
	IEnumerator reposition()
	{
		yield return new WaitForSeconds(time);
		// Assigning a Vector2 here also sets the z position to 0.
		gameObject.transform.position=new Vector2(initialx,initialy);
		moveLeft();		
	} 
		
	
	
	// Update is called once per frame
	void Update () {
	
	}
}
