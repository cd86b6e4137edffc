/*
 * The coroutine sets the shared isSlideEffectDone flag to false, waits half a second and rotates
 * the object on the given axis to angle. After time more seconds it removes this component.
 * rotateDone is the static method that sets the flag back to true.
 */
using UnityEngine;
using System.Collections;

public class SlideEffect : MonoBehaviour {
	
	public static bool isSlideEffectDone = true;
	// Use this for initialization
	void Start () 
	{
	}
	
	IEnumerator slideEffect(float angle,float time,float speed,string axis)
	{
		isSlideEffectDone=false;
		
		 yield return new WaitForSeconds(0.5f);
		iTween.RotateTo(gameObject,	iTween.Hash(axis,angle,"time",time,"speed",speed,"onComplete","rotateDone","onCompleteTarget",gameObject));
		
		yield return new WaitForSeconds(time);
      	
		Destroy(gameObject.GetComponent<SlideEffect>()); 
	}
	
	public static void rotateDone() 
	{
		isSlideEffectDone=true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
