/*
 * If rotate is positive, turns the object that many degrees about z. It then moves it back and
 * forth, half a second each way: a positive x moves it that far along +x from its start, otherwise
 * a positive y moves it along +y. With neither positive, it only rotates.
 */
using UnityEngine;

public class moveIndication : MonoBehaviour {

	 public float x;
	 public float y;
	public float rotate;
	
	
	// Use this for initialization
	void Start () 
	{
		if(rotate >0)
			gameObject.transform.Rotate(new Vector3(0,0,rotate));
		if( x > 0 )
		{
			iTween.MoveTo(gameObject,iTween.Hash("x",gameObject.transform.position.x+x,"time",0.5f,"loopType",iTween.LoopType.pingPong));
		}
		else if(y > 0 )
		{
			iTween.MoveTo(gameObject,iTween.Hash("y",gameObject.transform.position.y+y,"time",0.5f,"loopType",iTween.LoopType.pingPong));
		}
		else if(x > 0 && y > 0)
		{
			iTween.MoveTo(gameObject,iTween.Hash("x",gameObject.transform.position.x+x,"y",gameObject.transform.position.y+y,"time",0.5f,"loopType",iTween.LoopType.pingPong));
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
