/*
 * Turns a tk2dSprite into a screen-space button without a collider. Each frame, Update builds the
 * sprite's on-screen rectangle and tests the mouse against it. A press inside fires
 * TouchDown_Click_Event, and a release inside fires TouchDown_Click_Event_with_int_params with
 * nameOfParent.
 */
using UnityEngine;
using System;

public class Dialogbtn : MonoBehaviour {
		tk2dSprite sprite;
		
		public int nameOfParent;
		
		public Sprite texture1;
		public Sprite texture2;

		public event Action TouchDown_Click_Event;
		public event Action<int> TouchDown_Click_Event_with_int_params;

		GameObject obj;
		private MeshRenderer render;
		private iTween.EaseType easeType;
		
		
		
		// Use this for initialization
		void Start () {
				sprite = GetComponent<tk2dSprite>();
		}
		
		void Update(){
				// Flips y so the mouse uses the same top-left origin as the rectangle from
				// createRect.
				Vector2 mousePos = new Vector2(Input.mousePosition.x,Screen.height - Input.mousePosition.y);
				if(Input.GetMouseButtonDown(0)){
						if(createRect().Contains(mousePos)){
								if(TouchDown_Click_Event != null)
										TouchDown_Click_Event.Invoke();
						}
				}
				else if (Input.GetMouseButtonUp(0)){
						if(createRect().Contains(mousePos)){
								if(TouchDown_Click_Event_with_int_params != null)
										TouchDown_Click_Event_with_int_params.Invoke(nameOfParent);
						}
				}
		}

		/// <summary>
		/// Centres a rectangle on the object's screen position. Its width and height are the sprite
		/// bounds times 100, passed through Utils.getX and Utils.getY, with half of each subtracted
		/// from the centre.
		/// </summary>
		Rect createRect(){
				return new Rect((Camera.main.WorldToScreenPoint(this.transform.position).x - Utils.getX(sprite.GetBounds().size.x*100f)/2),
				                (Screen.height - Camera.main.WorldToScreenPoint(this.transform.position).y - Utils.getY(sprite.GetBounds().size.y*100f)/2),
				                Utils.getX(sprite.GetBounds().size.x*100f),
				                Utils.getY(sprite.GetBounds().size.y*100f)
				                );
		}
}
