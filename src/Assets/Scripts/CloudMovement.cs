/*
 * Drifts the object to x 12.78 over 30 seconds using iTween.
 */
using UnityEngine;

public class CloudMovement : MonoBehaviour {
	void Start ()
	{
 				iTween.MoveTo(gameObject,iTween.Hash("x", 12.78f, "easeType", iTween.EaseType.easeOutQuad,"time",30f));
	}    
    
	void Update () {
	
	}
}
