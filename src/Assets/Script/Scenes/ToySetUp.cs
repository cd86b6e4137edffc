/*
 * Runs the toy set-up level. Each live toy bbtoy1..8 is draggable, and dropping toy i inside its
 * own slot box, between "point{i}" and "point1{i}", hides it and reveals the matching placed toy
 * at full alpha. Tag "2" stops any drop from counting twice, and when the count equals the number
 * of live toys, fireworks play and level 7 loads. The unlock flags decide how many toys are live
 * and which are hidden.
 */
using UnityEngine;
using System.Collections;

public class ToySetUp : MonoBehaviour {
	/// <summary>
	/// Parallel lists indexed 0..7: btoy holds the draggable bbtoy objects and placedtoy the
	/// matching toy sprites.
	/// </summary>
	ArrayList placedtoy;
	ArrayList btoy;
	int toysDone = 0;
	/// <summary>
	/// 4 when every unlock flag reads true, its default, plus one for each flag that reads false,
	/// up to 8.
	/// </summary>
	int numberOfObjectsLive = 4;
	// Use this for initialization
	void Start () {

		if(!PlayerPrefsX.GetBool ("unlockcat", true)){
			numberOfObjectsLive ++;
		}
		
		if(!PlayerPrefsX.GetBool ("unlockHORSE", true)){
			numberOfObjectsLive++;
		}
		
		if(!PlayerPrefsX.GetBool ("unlocklion", true)){
			numberOfObjectsLive++;
		}
		
		if(!PlayerPrefsX.GetBool ("unlockrhino", true)){
			numberOfObjectsLive++;
		}
		GameObject.Find ("stars").particleSystem.renderer.sortingOrder = 200;
		initializeObjects ();
	
	}
	
	// Update is called once per frame
	void Update () {
	
		for(int i=0;i<8;i++){
		GameObject gm = (GameObject)btoy[i];
		// A toy counts only inside its own slot, with strict bounds read from the slot points
		// every frame. With Levels' layout, bbtoy3 has to land with x between -2 and -1 and y
		// between 1 and 2.
		if (gm.transform.position.x > GameObject.Find("point" + (i+1)).transform.position.x) {
				if (gm.transform.position.y > GameObject.Find("point" + (i+1)).transform.position.y) {
						if (gm.transform.position.x < GameObject.Find("point1" + (i+1)).transform.position.x) {
								if (gm.transform.position.y < GameObject.Find("point1" + (i+1)).transform.position.y) {
					if (int.Parse (gm.tag) == 1) {
											Debug.Log("huaa");
						GameObject.Find ("Yeah").GetComponent<AudioSource> ().Play ();
																	// Tag "2" stops the same toy from being handled
																	// again on later frames.
																	gm.tag ="2";
										StartCoroutine(postToyAdjustment(gm,i));

									}
							}
						}
				}
		}
		}
	}
	/// <summary>
	/// There is no initial wait, so the toy vanishes on the frame it lands. After the last live
	/// toy, 0.5 + 3 × 1.5 + 0.5 = 5.5 s of fireworks pass before level 7 loads.
	/// </summary>
	IEnumerator postToyAdjustment(GameObject obj, int i){
		
		GameObject.Find ("stars").transform.position = obj.transform.position;
		GameObject.Find ("stars").particleSystem.Play ();
		GameObject.Find ("Sparkles").GetComponent<AudioSource> ().Play ();
		obj.SetActive (false);
		GameObject gm = (GameObject)placedtoy [i];
		gm.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		toysDone++;
		if (toysDone == numberOfObjectsLive) {
			yield return new WaitForSeconds(.5f);
			GameObject.Find ("stars").transform.position = GameObject.Find ("fireWorks1").transform.position;
			GameObject.Find ("stars").particleSystem.Play ();
			GameObject.Find ("Sparkles").GetComponent<AudioSource> ().Play ();
			yield return new WaitForSeconds (1.5f);
				GameObject.Find ("stars").transform.position = GameObject.Find ("fireWorks2").transform.position;
				GameObject.Find ("stars").particleSystem.Play ();
			GameObject.Find ("Sparkles").GetComponent<AudioSource> ().Play ();
			yield return new WaitForSeconds (1.5f);
				GameObject.Find ("stars").transform.position = GameObject.Find ("fireWorks3").transform.position;
				GameObject.Find ("stars").particleSystem.Play ();
			GameObject.Find ("Sparkles").GetComponent<AudioSource> ().Play ();
			yield return new WaitForSeconds (1.5f);
				GameObject.Find ("stars").transform.position = GameObject.Find ("fireWorks4").transform.position;
				GameObject.Find ("stars").particleSystem.Play ();
			GameObject.Find ("Sparkles").GetComponent<AudioSource> ().Play ();
			yield return new WaitForSeconds(.5f);
			Application.LoadLevel(7);

		}
	}

	/// <summary>
	/// Locked toys are picked by index as in RepairScene. They are deactivated but still get a
	/// DragToy and a list entry, so index i always matches slot i+1.
	/// </summary>
	void initializeObjects(){
		 btoy = new  ArrayList();
		placedtoy = new  ArrayList();
		for(int i =0; i< 8;i++){
			GameObject gm =  GameObject.Find("bbtoy"+(i+1));
		GameObject gm2 =  GameObject.Find("toy"+(i+1));
			if(PlayerPrefsX.GetBool ("unlockcat", true) && i == 1){
				gm.SetActive(false);
				gm2.SetActive(false);
			}
			
			if(PlayerPrefsX.GetBool ("unlockHORSE", true) && i == 2){
				gm.SetActive(false);
				gm2.SetActive(false);
			}
			
			if(PlayerPrefsX.GetBool ("unlocklion", true) && i == 6){
				gm.SetActive(false);
				gm2.SetActive(false);
			}
			
			if(PlayerPrefsX.GetBool ("unlockrhino", true) && i == 7){
				gm.SetActive(false);
				gm2.SetActive(false);
			}

			gm.AddComponent<DragToy>();

			btoy.Add(gm);

			placedtoy.Add(gm2);

		}
		
		
	}
	
}
