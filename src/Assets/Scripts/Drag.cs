/*
 * Lets the user drag the object with the mouse and snaps it back afterwards. On press, it records
 * the grab offset and start position, hides the cursor and raises the sorting order to 20. While
 * dragging, the object follows the pointer. On release, it restores the start position, sorting
 * order 10 and the cursor. Each phase raises its event. Objects named toyMagnifyngGlass or
 * toyNeedle pause their animation while held, and surfBox stops its tweens.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour {
		
		/// <summary>
		/// This field is static, so every Drag instance shares it. Being a Vector2, it drops z: an
		/// object grabbed at z 2 comes back at z 0 on release.
		/// </summary>
		public static Vector2 setPosOnUP;
		private Vector3 screenPoint;
		private Vector3 offset;
		
		public event Action ActionDownEvent;
		public event Action ActionMoveEvent;
		public event Action ActionUpEvent;
		
		void OnMouseDown()
		{
				
				offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
				
				Screen.showCursor = false;
				setPosOnUP = gameObject.transform.position;
				gameObject.transform.renderer.sortingOrder = 20;
				if(ActionDownEvent != null)
						ActionDownEvent();
				if(transform.name == "toyMagnifyngGlass")
						gameObject.GetComponent<tk2dSpriteAnimator>().StopAndResetFrame();
				if(transform.name == "toyNeedle")
						gameObject.GetComponent<tk2dSpriteAnimator>().StopAndResetFrame();
				if(transform.name == "surfBox")
						iTween.Stop( gameObject);
		}
		void OnMouseDrag()
		{
				
				Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
				Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint)+offset ;
				transform.position = curPosition;
				if(ActionMoveEvent != null)
						ActionMoveEvent();
		}
		
		void OnMouseUp(){
				gameObject.transform.position = setPosOnUP;
				gameObject.transform.renderer.sortingOrder = 10;
				Screen.showCursor = true;
				if(ActionUpEvent != null)
						ActionUpEvent();
				if(transform.name == "toyMagnifyngGlass")
						gameObject.GetComponent<tk2dSpriteAnimator>().Play();
				if(transform.name == "toyNeedle")
						gameObject.GetComponent<tk2dSpriteAnimator>().Play();
		}
}
