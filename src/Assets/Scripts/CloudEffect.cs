/*
 * Moves the object once with iTween to (finalx, finaly) over time seconds, easing out. When the
 * move ends, iTween calls the empty reposition method on this GameObject.
 */
using UnityEngine;

public class CloudEffect : MonoBehaviour {
		bool twist;
		float newPosx,newPosy;
		public float finalx = 3.559897f;
		public float finaly = 3.336352f;
		public float initialx = -1.446528f;
		public float initialy = -1.844444f;
		public float time  = 2.5f;
		void Start(){
				moveLeft();

		}

		void moveLeft(){
   			iTween.MoveTo(gameObject,iTween.Hash("x",finalx, "y", finaly, "time",time, "easeType", iTween.EaseType.easeOutQuad, "onComplete", "reposition", "onCompleteTarget", this.gameObject));
		}

	void reposition ()
	{
	}	
		
		void Update () {}
}
