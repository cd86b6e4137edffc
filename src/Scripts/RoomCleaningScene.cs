/*
 * Sets up a cleaning scene and holds its tap and reward coroutines. Start puts the particle
 * effects in front and makes the mop and duster indicators transparent. onTap slides the tool bar
 * in or out, and postAlphaRemove plays a star burst for each cleaned item, then a fireworks finale
 * before loading scene 6. The Android back key returns to scene 4.
 */
using UnityEngine;
using System.Collections;

public class RoomCleaningScene : MonoBehaviour {
	bool isToolVisible;
	bool navigate;
	private int alphaDecCounter;
	// Use this for initialization
	void Start () {
		GameManager.Instance.isTouchDown = false;
		// A sorting order of 200 draws these particle systems in front of sprites with lower
		// orders.
		GameObject.Find("blue").particleSystem.renderer.sortingOrder=200;
		GameObject.Find("brown").particleSystem.renderer.sortingOrder=200;
		GameObject.Find("darkbrown").particleSystem.renderer.sortingOrder=200;
		GameObject.Find("orange").particleSystem.renderer.sortingOrder=200;
		GameObject.Find("red2").particleSystem.renderer.sortingOrder=200;
		GameObject.Find("black").particleSystem.renderer.sortingOrder=200;
		GameObject.Find("lightbrown").particleSystem.renderer.sortingOrder=200;
		GameObject.Find("red").particleSystem.renderer.sortingOrder=200;
		GameObject.Find("yellow").particleSystem.renderer.sortingOrder=200;
		GameObject.Find("waterParticles").particleSystem.renderer.sortingOrder=200;
		GameObject.Find("stars").particleSystem.renderer.sortingOrder=200;
		// The indicators are mopeObj1Ind to mopeObj11Ind and dusterObj1Ind to dusterObj5Ind. Alpha
		// 0 hides them but keeps them active, so GameObject.Find can still reach them.
		for(int i=1; i<12;i++){
			GameObject.Find("mopeObj"+i+"Ind").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f, 0f);
		}
		for(int i=1; i<6;i++){
			GameObject.Find("dusterObj"+i+"Ind").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f, 0f);
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(Application.platform ==RuntimePlatform.Android){
			if (Input.GetKeyDown(KeyCode.Escape)) {  
				Debug.Log("hiiiii");
				Application.LoadLevel(4);
			}
		}
	}
	//onTap//
	private IEnumerator onTap(){
		// Taps are ignored while a touch is held; otherwise the toggle waits 0.1 s first.
		if(!GameManager.Instance.isTouchDown){
		yield return new WaitForSeconds(0.1f);
		// navigate records whether the bar is open. isToolVisible stays true for 0.4 s after each
		// toggle, so a second tap during the 0.2 s slide matches neither branch and is dropped.
		if(!isToolVisible && !navigate){
			isToolVisible=true;
			navigate=true;
			iTween.MoveTo(GameObject.Find("toolBar"),iTween.Hash("x",-3.41f,"time",0.2f,"easeType",iTween.EaseType.linear));
			iTween.MoveTo(GameObject.Find("toolBox"),iTween.Hash("x",0.07f,"time",0.2f,"easeType",iTween.EaseType.linear));
			GameObject.Find("tap").GetComponent<tk2dSpriteAnimator>().Stop();
			yield return new WaitForSeconds(0.4f);
			isToolVisible=false;	
		}
		else if(!isToolVisible && navigate){
			isToolVisible=true;
			navigate=false;
			iTween.MoveTo(GameObject.Find("toolBar"),iTween.Hash("x",-4.27f,"time",0.2f,"easeType",iTween.EaseType.linear));
			iTween.MoveTo(GameObject.Find("toolBox"),iTween.Hash("x",-0.8499999f,"time",0.2f,"easeType",iTween.EaseType.linear));
			// Closing the bar restarts the tap hint animation that opening it stopped.
			GameObject.Find("tap").GetComponent<tk2dSpriteAnimator>().Play();
			yield return new WaitForSeconds(0.4f);
			isToolVisible=false;
		}
		}
	}
	private IEnumerator postAlphaRemove(tk2dSprite spr){
		GameObject.Find("stars").transform.position=spr.transform.position;
		GameObject.Find("stars").particleSystem.Play();
		GameObject.Find("Yeah").GetComponent<AudioSource>().Play();
		// Every call increments the counter, but only the call that brings it to exactly 17 starts
		// the finale. The finale plays four bursts at fireWorks1 to fireWorks4, 1.5 s apart, then
		// loads scene 6.
		alphaDecCounter++;
		yield return new WaitForSeconds(0.5f);
		if(alphaDecCounter==17){
			yield return new WaitForSeconds(0.5f);
			GameObject.Find("stars").transform.position=GameObject.Find("fireWorks1").transform.position;
			GameObject.Find("stars").particleSystem.Play();
			GameObject.Find("Sparkles").GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(1.5f);
			GameObject.Find("stars").transform.position=GameObject.Find("fireWorks2").transform.position;
			GameObject.Find("stars").particleSystem.Play();
			GameObject.Find("Sparkles").GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(1.5f);
			GameObject.Find("stars").transform.position=GameObject.Find("fireWorks3").transform.position;
			GameObject.Find("stars").particleSystem.Play();
			GameObject.Find("Sparkles").GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(1.5f);
			GameObject.Find("stars").transform.position=GameObject.Find("fireWorks4").transform.position;
			GameObject.Find("stars").particleSystem.Play();
			GameObject.Find("Sparkles").GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(0.5f);
			Application.LoadLevel(6);
		}
	}
}
