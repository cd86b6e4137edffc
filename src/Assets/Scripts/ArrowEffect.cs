/*
 * Starts an endless iTween ping-pong that scales the object's x to 0.98 and back.
 */
using UnityEngine;

public class ArrowEffect : MonoBehaviour {

		void Start (){
				iTween.ScaleTo(gameObject, iTween.Hash("x", .98, "loopType", iTween.LoopType.pingPong, "speed", .1f, "easeType", iTween.EaseType.easeOutQuart)
				               );
		}

		void Update (){
				
		}
}
