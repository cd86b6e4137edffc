/*
 * Sets up the end screen: it hides toy slots by unlock key, starts a looping head nod, may slide
 * in a share dialog that counts down, and records one more visit in lastscene, unlocking the cat
 * at the third and the horse at the sixth. While isDialogVisible is set, btnEvntHanler ignores
 * scene changes until onCross closes the dialog.
 */
using UnityEngine;
using System.Collections;

public class FinalScene : MonoBehaviour {

	int counter;
	// Use this for initialization
	void Start () {

		for (int i = 0; i < 8; i++) {

			GameObject current  = GameObject.Find("toy"+(i+1));

			// A missing key reads true, so no slot is hidden on a fresh install.
			if(!PlayerPrefsX.GetBool("unlockcat", true) && i == 1)
			{
				
				current.SetActive(false);
				
			}
			
			if(!PlayerPrefsX.GetBool("unlockHORSE", true) && i == 2)
			{
				
				current.SetActive(false);
				
			}
			
			if(!PlayerPrefsX.GetBool("unlocklion", true) && i == 7)
			{
				
				current.SetActive(false);
				GameObject.Find("door2").SetActive(false);
				
			}
			
			if(!PlayerPrefsX.GetBool("unlockrhino", true) && i == 6)
			{
				
				current.SetActive(false);
				
			}

		}
		
		StartCoroutine (characterHeadAnimation ());
		
				
		int fcounter = PlayerPrefs.GetInt ("facebook_dialog", 0);

		// Counts 0 to 2 show 3 minus the count, e.g. 1 shows "2"; sd is hidden when exactly one
		// remains.
		if (fcounter < 3) {
						GameManager.Instance.isDialogVisible = true;
						if (3 - PlayerPrefs.GetInt ("facebook_dialog", 0) == 1) {
								GameObject.Find ("sd").SetActive (false);
						}
						GameObject.Find ("Count").GetComponent<tk2dTextMesh> ().text = "" + (3 - PlayerPrefs.GetInt ("facebook_dialog", 0));
						
						iTween.MoveTo (GameObject.Find ("fbdialog"), iTween.Hash ("x", 0f, "time", 0.5f, "easeType", iTween.EaseType.linear));
				}

		else if (fcounter == 3 || fcounter < 6) {
				if (!PlayerPrefsX.GetBool ("unlocklion", true)) {
						GameManager.Instance.isDialogVisible = true;
						GameObject.Find ("sd").SetActive (true);
						GameObject.Find ("Count").GetComponent<tk2dTextMesh> ().text = "" + (6 - PlayerPrefs.GetInt ("facebook_dialog", 0));
					
						if (6 - PlayerPrefs.GetInt ("facebook_dialog", 0) == 1) {
								GameObject.Find ("sd").SetActive (false);
						}
					
						iTween.MoveTo (GameObject.Find ("fbdialog"), iTween.Hash ("x", 0f, "time", 0.5f, "easeType", iTween.EaseType.linear));
				}
		}

		// The counter grows by one per visit and is not reset here; MainMenu reads it for its
		// banners.
		counter = PlayerPrefs.GetInt ("lastscene", 0);

		counter++;

		PlayerPrefs.SetInt ("lastscene", counter);

		if (counter == 3) {
			PlayerPrefsX.SetBool("unlockcat",false);
		}

		if (counter == 6) {
			PlayerPrefsX.SetBool("unlockHORSE",false);
		}

		AdsController.ShowChartboostManually ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void btnEvntHanler(int i)
	{
		if (!GameManager.Instance.isDialogVisible) {
			Application.LoadLevel(i);

			// The background sound object is destroyed only when a scene change was accepted.
			Destroy(GameObject.Find("bgSound"));
		}
	
	}

	void onCross()
	{
		GameManager.Instance.isDialogVisible = false;
		iTween.MoveTo (GameObject.Find ("fbdialog"), iTween.Hash ("x", 15.17, "time", 0.5f, "easeType", iTween.EaseType.linear));
	}

	
	
	IEnumerator characterHeadAnimation()
	{
		
		iTween.MoveTo (GameObject.Find ("head"), iTween.Hash ("y", GameObject.Find ("head").transform.position.y - 0.1f, "time", 0.5f));
		
		GameObject.Find ("no").GetComponent<AudioSource> ().Play ();
		
		yield return new WaitForSeconds (.5f);
		
		iTween.MoveTo (GameObject.Find ("head"), iTween.Hash ("y", GameObject.Find ("head").transform.position.y + 0.1f, "time", 0.5f));

		yield return new WaitForSeconds (5.5f);

		// Each cycle starts a fresh coroutine after six seconds, so the nod repeats for as long as
		// this object lives.
		StartCoroutine (characterHeadAnimation ());
		
	}
}
