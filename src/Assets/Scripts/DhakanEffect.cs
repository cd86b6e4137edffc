/*
 * Rotates the object linearly on z towards angle. After time seconds it sends postActionName as a
 * message to targetObject, if a target is set and the name is non-empty.
 */
using System;
using UnityEngine;
using System.Collections;

public class DhakanEffect : MonoBehaviour {
	public float angle;
	public float speed;
	public float time;
	public GameObject targetObject;
	public String postActionName;
	
	
		void Start ()
		{
				iTween.RotateTo(gameObject,iTween.Hash("z",angle,"speed",speed,"time",time,"easeType",iTween.EaseType.linear));  
				StartCoroutine(postActionCall());
		}
		
		
		void Update () {
		
		}
		
		IEnumerator postActionCall(){
				// The wait reuses the tween's time, so the message fires as the rotation is meant
				// to finish.
				yield return new WaitForSeconds(time);
				if (targetObject && !postActionName.Equals(String.Empty)){
						targetObject.SendMessage(postActionName);
				}
		}
}
