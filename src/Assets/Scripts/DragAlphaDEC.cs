/*
 * Drag-to-erase interaction: the object follows the mouse and snaps back to its grab point on
 * release. While it moves inside the open box (minX, minY)–(maxX, maxY), each drag frame raises
 * alphaVar by 0.005, fades spr to 1 - alphaVar and keeps sound playing. Once alphaVar passes 1,
 * the effect completes a single time: the sound stops, stars play, and actionName is sent to
 * targetObject.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(BoxCollider))]
public class DragAlphaDEC : MonoBehaviour {
		
		public float minX;
		public float minY;
		public float maxX;
		public float maxY;
		
		/// <summary>
		/// This field is static and separate from Drag.setPosOnUP, shared by all DragAlphaDEC
		/// instances. As a Vector2, it returns the object with z set to 0.
		/// </summary>
		public static Vector2 setPosOnUP;
		
		public string actionName;
		
		public tk2dSprite spr;
		public bool toolAnimation;
		public AudioSource sound;
		public ParticleSystem stars;
		
		public GameObject targetObject;
		private bool chk;
		private float alphaVar;
		private Vector3 screenPoint;
		private Vector3 offset;
		
		public event Action ActionDownEvent;
		public event Action ActionMoveEvent;
		public event Action ActionUpEvent;
		
		void OnMouseDown()
		{
				gameObject.transform.renderer.sortingOrder = 20;
				// Puts the stars above the dragged object, which sits at order 20.
				stars.transform.renderer.sortingOrder = 200;	

				offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
				
				Screen.showCursor = false;
				setPosOnUP = gameObject.transform.position;				
				
				if(ActionDownEvent != null)
						ActionDownEvent();
		}
		void OnMouseDrag()
		{	
				Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
				Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint)+offset ;
				transform.position = curPosition;

				// chk latches after completion, so later drags inside the box no longer fade the
				// sprite or resend the action.
				if(gameObject.transform.position.x > minX && gameObject.transform.position.y > minY && gameObject.transform.position.x < maxX && gameObject.transform.position.y < maxY && !chk){
						// About 200 in-box drag frames lift alphaVar past 1, and the next frame
						// completes. Frames outside the box add nothing.
						if(alphaVar > 1){
								chk = true;
								sound.Stop();
								stars.Play();
								alphaVar =1;
								if (targetObject && !actionName.Equals(String.Empty)){							
										targetObject.SendMessage(actionName);
								}					
						}else{
								alphaVar += 0.005f;
								if(!sound.isPlaying)
								  		sound.Play();
								spr.color = new Color (1,1,1, 1-alphaVar);
						}
				}
			
				
				if(ActionMoveEvent != null)
						ActionMoveEvent();
		}
		
		void OnMouseUp(){
				gameObject.transform.renderer.sortingOrder = 10;
				Screen.showCursor = true;
				gameObject.transform.position = setPosOnUP;
					
				if(ActionUpEvent != null)
						ActionUpEvent();
		}
}
