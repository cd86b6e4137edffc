/*
 * After Delay seconds, rotates the object on the axis named by angleAxis (for example "z") to
 * angle. After a further time plus Delay seconds it rotates the object back to 0. Example: with
 * Delay 1 and time 2, the return starts at 4 seconds.
 */
using UnityEngine;
using System.Collections;

public class RotatoryEffect : MonoBehaviour {
	public float angle;
	public float time;
	public float speed;
	public float Delay;
	public string angleAxis = string.Empty;

	// Use this for initialization
	void Start () 
	{
		StartCoroutine(rotationEffect());
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	IEnumerator rotationEffect()
	{
		yield return new WaitForSeconds(Delay);
			iTween.RotateTo( this.gameObject,iTween.Hash(angleAxis,angle,"speed", speed,"time",time,"easeType",iTween.EaseType.linear));
		yield return new WaitForSeconds(time+Delay);
		iTween.RotateTo( this.gameObject,iTween.Hash(angleAxis,0,"speed", speed,"time",time,"easeType",iTween.EaseType.linear));
	}
}
