/*
 * Drives the main menu: on start it may show a rating dialog, hides the surprise button once
 * lastscene passes 6, and shows a banner after the third or sixth final-scene visit. Tapping the
 * body shakes a jelly sprite and loads scene 2. The surprise button slides in a dialog counting
 * the visits left, using the same 3 and 6 thresholds as FinalScene. Android's back key opens a
 * native alert through AdsHandler, naming exitGame and this object.
 */
using UnityEngine;
using System.Collections;

public class MainMenu : MonoBehaviour {

	public GameObject fbtxt1;
	public GameObject fbtxt2;
	public GameObject sd;

	// Use this for initialization
	void Start () {
		GameObject.Find ("foam").particleSystem.renderer.sortingOrder = 4;

		// A missing key reads 0, so the dialog shows on first launch and whenever the count is
		// divisible by 3; the key is not written here.
		if (PlayerPrefs.GetInt ("rating_dialog", 0) % 3 == 0) {
			StartCoroutine (ShowRateUsDialog ());
		}

		// Values above 6, such as the 10 written by onCallBackFinalScene, mean both unlocks are
		// done.
		if (PlayerPrefs.GetInt("lastscene",0) > 6) {
			GameObject.Find("surprize").SetActive(false);

		}
		onCallBackFinalScene ();

		AdsController.ShowHeyzapManually ();
	}


	public IEnumerator ShowRateUsDialog() {
		if(GameManager.Instance.onceLaterPressed){
			yield break;
		}
		yield return new WaitForSeconds(1);	
		// Bounces to a fixed position over one second.
		iTween.MoveTo(GameObject.Find("RatingDialog"),iTween.Hash("position",new Vector3(-0.1140528f,-0.2920271f,0),"easeType",iTween.EaseType.easeOutBounce, "time", 1.0f,"oncompletetarget", gameObject));
	}

	void Update () {
		if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown (KeyCode.Escape)) {
						Debug.Log ("hiiiii");
			AdsHandler.Instance.loadAndroidNative();
						// The arguments name the method exitGame and this object; exitGame ignores
						// its message.
						AdsHandler.Instance.obj.Call ("showAlert", new object[]{"exitGame","MainMenu","Are you sure you want to exit ?"}); 
				}
	}
	public void exitGame(string message)
	{
		Application.Quit ();
	}

	void onBodyTap()
	{
		Debug.Log ("aya");
		
		StartCoroutine (ShakeSprite(GameObject.Find("spr").GetComponent<JellySprite>()));
	}

	IEnumerator ShakeSprite(JellySprite jellySprite)
	{

	
		// Random.Range accepts bounds in either order, so before normalizing x lies between 0.19
		// and 1.63 and y between 0.75 and 1.66, and the force is between 90.8 and 100.22.
		float minJumpForce = 100.22f;
		float maxJumpForce = 90.80f;
		
		Vector2 minJumpVector = new Vector2 (1.63f,1.66f);
		
		Vector2 maxJumpVector = new Vector2(.19f,.75f);

		Vector2 jumpVector = Vector2.zero;
		jumpVector.x = Random.Range(minJumpVector.x,maxJumpVector.x);
		jumpVector.y = Random.Range(minJumpVector.y,maxJumpVector.y);
		
		jumpVector.Normalize();
		
		jellySprite.AddForce(jumpVector * Random.Range(minJumpForce,maxJumpForce));
		
		
		// The one-second wait lets the wobble play before scene 2 loads.
		yield return new WaitForSeconds (1f);
		
		
		
		Application.LoadLevel (2);
		
		
	}

	IEnumerator onStore()
	{

			iTween.PunchRotation (GameObject.Find ("store"), iTween.Hash ("z", 250, "speed", 100));
					iTween.PunchScale (GameObject.Find ("store"), iTween.Hash ("x", .2f, "y", .2f, "time", .5f));


					yield return new WaitForSeconds (2.1f);
	
	}

	IEnumerator onMoreFun()
	{
			iTween.PunchRotation (GameObject.Find ("moreFun"), iTween.Hash ("z", 250, "speed", 100));
					iTween.PunchScale (GameObject.Find ("moreFun"), iTween.Hash ("x", .2f, "y", .2f, "time", .5f));

					yield return new WaitForSeconds (2.1f);
					
			// Runs only after the 2.1 s punch; onStore waits the same time but does nothing after
			// it.
			AdsHandler.Instance.LoadPlumMoreFun ();
	}

	void onCallBackFinalScene()
	{
				if (PlayerPrefs.GetInt ("lastscene", 0) == 3) {
						StartCoroutine(onCongo(GameObject.Find("congo1")));
				} else if (PlayerPrefs.GetInt ("lastscene", 0) == 6) {

			GameObject.Find("surprize").SetActive(false);
						StartCoroutine(onCongo(GameObject.Find("congo2")));
						// Writing 10 stops this banner from repeating and keeps surprize hidden
						// through the > 6 check in Start.
						PlayerPrefs.SetInt ("lastscene", 10);
				}
	}
	
	void onSurprize()
	{
		iTween.PunchRotation (GameObject.Find ("surprize"), iTween.Hash ("z", 250, "speed", 100));
		iTween.PunchScale (GameObject.Find ("surprize"), iTween.Hash ("x", .2f, "y", .2f, "time", .5f));
		
		// lastscene 0 to 2 shows 3 minus it and 3 to 5 shows 6 minus it, e.g. 4 shows "2"; sd is
		// hidden when one visit remains, at 2 and at 5. From 6 on only the punch plays.
		if (PlayerPrefs.GetInt ("lastscene", 0) < 3) {
			
			if (PlayerPrefs.GetInt("lastscene",0) == 2) {
				sd.SetActive(false);
			}
			
			fbtxt2.SetActive(false);
			
			GameObject.Find ("Count").GetComponent<tk2dTextMesh> ().text = "" + (3 - PlayerPrefs.GetInt ("lastscene", 0));
			
			StartCoroutine (onFbDialog ());
			
		} else if (PlayerPrefs.GetInt ("lastscene", 0) == 3 || PlayerPrefs.GetInt ("lastscene", 0) < 6) {
			sd.SetActive (true);
			fbtxt1.SetActive(false);
			
			if (PlayerPrefs.GetInt("lastscene",0) == 5) {
				sd.SetActive(false);
			}
			GameObject.Find ("Count").GetComponent<tk2dTextMesh> ().text = "" + (6 - PlayerPrefs.GetInt ("lastscene", 0));
			StartCoroutine (onFbDialog ());
		}
	}
	
	/// <summary>
	/// The dialog stays for three seconds and then slides out to x -10; onCongo does the same but
	/// leaves to x -15.
	/// </summary>
	IEnumerator onFbDialog()
	{
		yield return new WaitForSeconds (.1f);
		
		iTween.MoveTo (GameObject.Find ("fbdialog"), iTween.Hash ("x", 0f, "easeType", iTween.EaseType.easeInOutElastic, "time", .5f));
		
		yield return new WaitForSeconds (3f);
		
		iTween.MoveTo (GameObject.Find ("fbdialog"), iTween.Hash ("x", -10f, "easeType", iTween.EaseType.easeInOutElastic, "time", .5f));
	}

	IEnumerator onCongo(GameObject obj)
	{
		
		yield return new WaitForSeconds (.1f);
		
		iTween.MoveTo (obj, iTween.Hash ("x", 0f, "easeType", iTween.EaseType.easeInOutElastic, "time", .5f));
		
		yield return new WaitForSeconds (3f);
		
		iTween.MoveTo (obj, iTween.Hash ("x", -15f, "easeType", iTween.EaseType.easeInOutElastic, "time",.5f));
	}


}
