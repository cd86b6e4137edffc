/*
 * Makes a tk2dSprite blink forever. It is hidden for a random 0–1 seconds, then shown for another
 * random 0–1 seconds, and the coroutine then starts a fresh copy of itself.
 */
using UnityEngine;
using System.Collections;
using System;

public class BlinkEffect : MonoBehaviour {
		float time;
		void Start(){
				StartCoroutine(blinkEffect());
		}
		
		
		void Update()
		{
		}
		
		IEnumerator blinkEffect(){
				gameObject.GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
				time = UnityEngine.Random.Range(0f,1f);
				yield return new WaitForSeconds(time);
				gameObject.GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
				time = UnityEngine.Random.Range(0f,1f);
				yield return new WaitForSeconds(time);
				StartCoroutine(blinkEffect());
		}
}
