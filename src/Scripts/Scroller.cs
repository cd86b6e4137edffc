/*
 * Lets the player drag this object sideways with the mouse. A press stores the offset from the
 * pointer's world point and hides the cursor. Each drag step moves only x by that offset, and a
 * release shows the cursor again. Each handler then raises its own event when that event has
 * listeners.
 */
using UnityEngine;
using System;
 

[RequireComponent (typeof(BoxCollider))]
public class Scroller : MonoBehaviour {

	private bool isSoapPress=false;
	
	
	
	public static Vector2 setPosOnUP;
	Vector3 screenPoint;
	Vector3 offset;
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;
	
	#region Mouse Event
	void OnMouseDown() {
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		 Screen.showCursor = false;
		 Debug.Log("tpuchDown") ;
		if (ActionDownEvent != null)
       		 ActionDownEvent();
	}
	
	void OnMouseDrag() {
		
		 Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
			// Outside this x range the object stays put, yet ActionMoveEvent still fires.
			if(curPosition.x>=-9.922592 && curPosition.x <= 5.871284)
			{
				Debug.Log("movig");
				transform.position=new Vector2(curPosition.x,transform.position.y);
			}
		if (ActionMoveEvent != null)
        ActionMoveEvent();
		
	}
	
	void OnMouseUp() {
		Debug.Log("tpuch Up");
		Screen.showCursor = true ;
		if (ActionUpEvent != null)
        ActionUpEvent();
	
	}
	#endregion
}
