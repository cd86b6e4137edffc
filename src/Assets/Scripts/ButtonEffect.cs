/*
 * Wobbles the object: it tilts it 5 degrees, then iTween rocks its z rotation to -5 and back.
 */
using UnityEngine;

public class ButtonEffect : MonoBehaviour {


		void Start ()
		{
				gameObject.transform.Rotate(new Vector3(0,0,5));
				iTween.RotateTo(gameObject, iTween.Hash("z",-5f,"loopType", iTween.LoopType.pingPong, "speed", 45f,"easeType", iTween.EaseType.easeOutQuart));

		}

		void Update (){
				
		}
}
