/*
 * Runs the repair level in three phases polled from Update. The brush clears dust spots, each
 * reported through postClothWash, and once every live spot is done the magnifier becomes
 * draggable. Dropping the magnifier on a damaged toy shows that toy's sew overlay and arms the
 * needle; dropping the needle there plays a four-stitch animation in postSewing. After every
 * required toy is sewn, the toys become draggable into the basket, and once all live toys are in,
 * fireworks play and level 3 loads. Tags "1" and "2" mark objects as ready or used, so each drop
 * fires once, and unlock flags set every target count.
 */
using UnityEngine;
using System.Collections;

public class RepairScene : MonoBehaviour {



	/// <summary>
	/// Together with navigate, drives onTap's two-way tool slide; isToolVisible stays true for the
	/// 0.4 s of each slide, so a tap during a slide is ignored.
	/// </summary>
	bool isToolVisible = false;
	bool navigate = false;
	/// <summary>
	/// Levels assigns the needle object to both needle and needleRect; this field is the one used
	/// for drop tests and tag checks.
	/// </summary>
	public GameObject needleRect;

	public GameObject needle;
	public GameObject magniFying;
	public GameObject magniFyingGlass;
	/// <summary>
	/// True from a magnifier drop until postSewing ends, so only one toy can be under repair at a
	/// time; every needle test requires it.
	/// </summary>
	bool isReadyToSew= false;
	public GameObject bunnySew;
	/// <summary>
	/// isBunnySew, isTeddySew and isRhinoSew latch once a toy's sewing starts and are never reset,
	/// so each toy is sewn at most once.
	/// </summary>
	bool isBunnySew = false;
	public GameObject teddySew;
	bool isTeddySew = false;
	public GameObject rhinoSew;
	bool isRhinoSew = false;
	/// <summary>
	/// Counts toys that have finished their basket animation; compared with numberOfObjectsLive.
	/// </summary>
	int toysInBasketCounter = 0;
	int sewCounter = 0;
	int dustCounter = 0;
	bool isRhinoActive = false;

	/// <summary>
	/// Base counts when every unlock flag reads true, its default: 4 live toys, 4 dust spots (on
	/// toy1, toy4, toy5 and toy6) and 2 sew targets (bunny and teddy). Start adds to them for each
	/// flag that reads false.
	/// </summary>
	int numberOfObjectsLive = 4;
	int noOfdust = 4;
	int noOfSewObjects = 2;

	/// <summary>
	/// btoy holds the basket silhouettes btoy1..8 and dtoy the draggable toys toy1..8. Both are
	/// indexed 0..7 in the same order, so entry i of one matches entry i of the other.
	/// </summary>
	ArrayList btoy;
	ArrayList dtoy;
	// Use this for initialization
	void Start () {
		GameManager.Instance.isTouchDown = false;
		// Particle systems get sorting order 200 so they draw over sprites with a lower order.
		GameObject.Find ("black").particleSystem.renderer.sortingOrder = 200;
		GameObject.Find ("blue").particleSystem.renderer.sortingOrder = 200;
		GameObject.Find ("darkbrown").particleSystem.renderer.sortingOrder = 200;
		GameObject.Find ("lightbrown").particleSystem.renderer.sortingOrder = 200;
		// The basket indicator stays invisible until sewing is finished.
		GameObject.Find ("basketInd").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		GameObject.Find ("stars").particleSystem.renderer.sortingOrder = 200;

		// Builds btoy and dtoy, which Update indexes every frame, so this has to run before the
		// first Update.
		initializeObjects ();
		bunnySew.SetActive (false);
		teddySew.SetActive (false);
		rhinoSew.SetActive (false);

		// Door 1 always opens; door 2 opens only when "unlocklion" reads false.
		StartCoroutine (doorOpen (GameObject.Find ("door1")));

		// Worked example: with all four flags false, numberOfObjectsLive goes from 4 to 8,
		// noOfdust from 4 to 9 (the cat toy carries two spots, hence +2) and noOfSewObjects from 2
		// to 3 through the rhino.
		if (!PlayerPrefsX.GetBool ("unlockcat", true)) {
			
			numberOfObjectsLive++;
			noOfdust = noOfdust + 2;
			Debug.Log ("no of dust" + noOfdust);
		}
		
		if (!PlayerPrefsX.GetBool ("unlockHORSE", true)) {
			
			numberOfObjectsLive++;
			noOfdust = noOfdust + 1;
			Debug.Log ("no of dust" + noOfdust);
		}
		
		if (!PlayerPrefsX.GetBool ("unlocklion", true)) {
			StartCoroutine (doorOpen (GameObject.Find ("door2")));

			numberOfObjectsLive++;
			noOfdust = noOfdust + 1;
			Debug.Log ("no of dust" + noOfdust);
		}
		
		if (!PlayerPrefsX.GetBool ("unlockrhino", true)) {
			numberOfObjectsLive++;
			noOfdust = noOfdust + 1;
			Debug.Log ("no of dust" + noOfdust);
			// Only the rhino flag enables the third repair box in Update.
			isRhinoActive = true;
			noOfSewObjects++;
		}
		// Both ad calls go through the Android Java object held by AdsHandler.
		AdsController.ShowAdmobManullay ();
		AdsHandler.Instance.VisibleAdmob ();
		
	}

	IEnumerator doorOpen(GameObject obj){
		// One second in, the door turns to y 120; after one more second it is hidden.
		yield return new WaitForSeconds (1f);
		iTween.RotateTo(obj,iTween.Hash("y",120f,"time",.5f,"speed",90f,"easeType",iTween.EaseType.linear));
		yield return new WaitForSeconds (1f);
		obj.SetActive (false);
	}

	// Update is called once per frame
	void Update () {

		// Escape is handled only on Android: the "bgSound" object is destroyed, then level 1
		// loads.
		if (Application.platform == RuntimePlatform.Android) {
			
			if (Input.GetKeyDown (KeyCode.Escape)) {
				Debug.Log ("hiiiii");
				Destroy(GameObject.Find("bgSound"));
				Application.LoadLevel(1);
			}
		}

		// Bunny box: x strictly between -2.257 and -1.439, y between -0.913 and 0.040. A ready
		// magnifier inside it, with no repair running and the bunny not yet sewn, shows bunnySew
		// tagged "2", gives the needle a Drag and starts its animation, then hides the magnifier
		// and parks it at Drag.setPosOnUP.
		if (magniFying.transform.position.x > -2.25678f) {
			if (magniFying.transform.position.y > -0.9129801f) {
					if (magniFying.transform.position.x < -1.438667f) {
							if (magniFying.transform.position.y < 0.03945029f) {
							if (int.Parse (magniFying.tag) == 1) {
								if(isReadyToSew == false && isBunnySew == false){
									GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
										isReadyToSew = true;
										magniFying.tag = "2";
										bunnySew.SetActive (true);
										bunnySew.tag = "2";
										needle.AddComponent<Drag> ();
										needle.GetComponent<tk2dSpriteAnimator> ().Play ();
										magniFyingGlass.SetActive (false);
										magniFyingGlass.transform.position = Drag.setPosOnUP;
								}
							}
						}
					}
			}
		}
		// The needle test uses the same box and requires bunnySew to be tagged "2", so the needle
		// only works on the toy the magnifier chose.
		if (needleRect.transform.position.x > -2.25678f) {
				if (needleRect.transform.position.y > -0.9129801f) {
						if (needleRect.transform.position.x < -1.438667f) {
								if (needleRect.transform.position.y < 0.03945029f) {
										if (int.Parse (needleRect.tag) == 1) {
												if ((isReadyToSew == true) && (isBunnySew == false) && (int.Parse (bunnySew.tag) == 2)) {
														needleRect.tag = "2";
														isBunnySew = true;

														// Drag is removed before the needle snaps to bunny1,
														// so the player can't move it while postSewing
														// tweens it.
														Destroy (needle.GetComponent<Drag> ());

														needle.transform.position = GameObject.Find ("bunny1").transform.position;
														// For the bunny, the needle itself is passed as obj;
														// postSewing hides obj and then reactivates the
														// needle, so the needle ends up visible.
														StartCoroutine (postSewing (needle, "bunny"));
												}
										}
								}
						}
				}
		}
	
		// Teddy box: x between -0.094 and 1.294, y between -1.999 and -0.423; the steps are the
		// same as for the bunny.
		if (magniFying.transform.position.x > -0.09400535f) {
						if (magniFying.transform.position.y > -1.99923f) {
									if (magniFying.transform.position.x < 1.294033f) {
											if (magniFying.transform.position.y < -0.4232289f) {
											if (int.Parse (magniFying.tag) == 1) {
													if (isReadyToSew == false && isTeddySew == false) {
															GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
															isReadyToSew = true;
															magniFying.tag = "2";
															teddySew.SetActive (true);
															teddySew.tag = "2";
															magniFyingGlass.SetActive (false);
															needle.AddComponent<Drag> ();
															needle.GetComponent<tk2dSpriteAnimator> ().Play ();
															magniFyingGlass.transform.position = Drag.setPosOnUP;
													}
											}
										}
									}
						}
				}
				if (needleRect.transform.position.x > -0.09400535f) {
						if (needleRect.transform.position.y > -1.99923f) {
								if (needleRect.transform.position.x < 1.294033f) {
										if (needleRect.transform.position.y < -0.4232289f) {
												if (int.Parse (needleRect.tag) == 1) {
					if ((isReadyToSew == true) && (isTeddySew == false) && (int.Parse (teddySew.tag) == 2)) {
														needleRect.tag = "2";
														isTeddySew = true;

														Destroy (needle.GetComponent<Drag> ());

														needle.transform.position = GameObject.Find ("teddy1").transform.position;
														// Here, as for the rhino, the sew overlay is passed
														// as obj and is hidden when sewing ends.
														StartCoroutine (postSewing (teddySew, "teddy"));
													}
												}
										}
								}
						}
				}
	
				// Rhino box: x between 2.880 and 3.787, y between -0.585 and 0.246; it only works
				// when Start has set isRhinoActive.
				if (magniFying.transform.position.x > 2.880477f) {
						if (magniFying.transform.position.y > -0.585111f) {
								if (magniFying.transform.position.x < 3.787017f) {
										if (magniFying.transform.position.y < 0.2458839f) {
											if (int.Parse (magniFying.tag) == 1) {
													if ((isReadyToSew == false) && (isRhinoSew == false) && (isRhinoActive == true)) {
															GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
															isReadyToSew = true;
															magniFying.tag = "2";
															rhinoSew.SetActive (true);
															rhinoSew.tag = "2";
															magniFyingGlass.SetActive (false);
															needle.AddComponent<Drag> ();
															needle.GetComponent<tk2dSpriteAnimator> ().Play ();
															magniFyingGlass.transform.position = Drag.setPosOnUP;
													}
											}
										}
								}
						}
				}
				if (needleRect.transform.position.x > 2.880477f) {
						if (needleRect.transform.position.y > -0.585111f) {
								if (needleRect.transform.position.x < 3.787017f) {
										if (needleRect.transform.position.y < 0.2458839f) {
												if (int.Parse (needleRect.tag) == 1) {
				
														if ((isReadyToSew == true) && (isRhinoSew == false) && (int.Parse (rhinoSew.tag) == 2)) {
																needleRect.tag = "2";
																isRhinoSew = true;
																Destroy (needle.GetComponent<Drag> ());

																needle.transform.position = GameObject.Find ("rhino1").transform.position;
																StartCoroutine (postSewing (rhinoSew, "rhino"));
														}
												}
										}
								}
						}
				}
	
			
	// Basket box: x between 2.131 and 3.680, y between -1.705 and -0.714. A ready toy inside it is
	// tagged "2" so it is taken only once, loses its DragToy, and animates into the basket under
	// its index i.
	for(int i=0;i<8;i++){
		GameObject gm = (GameObject)dtoy[i];
	if (gm.transform.position.x > 2.130692f) {
		if (gm.transform.position.y > -1.705194f) {
			if (gm.transform.position.x < 3.679577f) {
				if (gm.transform.position.y < -0.7144655f) {
					if (int.Parse(gm.tag) == 1){
						gm.tag = "2";
						GameObject.Find ("basketInd").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
						GameObject.Find ("Yeah").GetComponent<AudioSource> ().Play ();
						Destroy (gm.GetComponent<DragToy> ());
						StartCoroutine(postToyAdjustment(gm,i));
					}
				}
			}
		}
	}
			}
}
	/// <summary>
	/// Steps for each toy: a 0.1 s pause, a move to movePoint while spinning, a move to
	/// endMovePoint, then stars and the sparkle sound at that spot, after which the toy is hidden
	/// and its basket silhouette btoy[i] is shown at full alpha.
	/// </summary>
	IEnumerator postToyAdjustment(GameObject obj, int i){
		yield return new WaitForSeconds (.1f);
			iTween.MoveTo(obj,iTween.Hash("position",GameObject.Find("movePoint").transform.position,"time",.5f,"easeType",iTween.EaseType.linear));
		iTween.RotateTo(obj,iTween.Hash("z",900,"speed",130f));
		yield return new WaitForSeconds (.5f);
		iTween.MoveTo(obj,iTween.Hash("position",GameObject.Find("endMovePoint").transform.position,"time",.5f,"easeType",iTween.EaseType.linear));
		yield return new WaitForSeconds (.5f);
		GameObject.Find ("stars").transform.position = obj.transform.position;
		GameObject.Find ("stars").particleSystem.Play ();
		GameObject.Find ("Sparkles").GetComponent<AudioSource> ().Play ();
		obj.SetActive (false);
		GameObject gm = (GameObject)btoy [i];
		gm.GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		toysInBasketCounter++;
		// The check is equality with the live count, so with the defaults the fourth toy placed
		// ends the level. From that drop it takes 0.1 + 0.5 + 0.5 + 4 × 1.5 + 0.5 = 7.6 s,
		// including the four firework bursts, before level 3 loads.
		if (toysInBasketCounter == numberOfObjectsLive) {
			yield return new WaitForSeconds (1.5f);
			GameObject.Find ("Sparkles").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("stars").transform.position = GameObject.Find ("fireWorks1").transform.position;
			GameObject.Find ("stars").particleSystem.Play ();
			yield return new WaitForSeconds (1.5f);
			GameObject.Find ("Sparkles").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("stars").transform.position = GameObject.Find ("fireWorks2").transform.position;
			GameObject.Find ("stars").particleSystem.Play ();
			yield return new WaitForSeconds (1.5f);
			GameObject.Find ("Sparkles").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("stars").transform.position = GameObject.Find ("fireWorks3").transform.position;
			GameObject.Find ("stars").particleSystem.Play ();
			yield return new WaitForSeconds (1.5f);
			GameObject.Find ("Sparkles").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("stars").transform.position = GameObject.Find ("fireWorks4").transform.position;
			GameObject.Find ("stars").particleSystem.Play ();
			yield return new WaitForSeconds(.5f);
			Application.LoadLevel (3);
		}
	}

	/// <summary>
	/// str picks the toy: its needle waypoints str2..str8, its stitch sprites
	/// str+"Stitch1".."Stitch4", and its overlay str+"Sew", whose sprite steps through
	/// str+"_repair1".."_repair4". Each stitch moves the needle in, reveals a stitch and flips the
	/// needle on both axes, odd stitches flipped and even ones back, before moving on. One toy
	/// takes about 8.2 s.
	/// </summary>
	IEnumerator postSewing(GameObject obj, string str){
		iTween.MoveTo(needle,iTween.Hash("position",GameObject.Find(str + 2).transform.position,"time",1.5f,"easeType",iTween.EaseType.linear));
		yield return new WaitForSeconds (1.2f);
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
			GameObject.Find(str + "Stitch1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		GameObject.Find (str +  "Sew").GetComponent<tk2dSprite>().SetSprite(GameObject.Find(str +  "Sew").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName(str +  "_repair1"));
		needle.GetComponent<tk2dSprite>().FlipY = true;
		needle.GetComponent<tk2dSprite>().FlipX = true;
		yield return new WaitForSeconds (.3f);
		iTween.MoveTo(needle,iTween.Hash("position",GameObject.Find(str + 3).transform.position,"time",.5f,"easeType",iTween.EaseType.linear));
		yield return new WaitForSeconds (.5f);
		iTween.MoveTo(needle,iTween.Hash("position",GameObject.Find(str + 4).transform.position,"time",1.5f,"easeType",iTween.EaseType.linear));
		yield return new WaitForSeconds (1.2f);
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
			GameObject.Find(str + "Stitch2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		GameObject.Find (str +  "Sew").GetComponent<tk2dSprite>().SetSprite(GameObject.Find(str +  "Sew").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName(str +  "_repair2"));
		needle.GetComponent<tk2dSprite>().FlipY = false;
		needle.GetComponent<tk2dSprite>().FlipX = false;
		yield return new WaitForSeconds (.3f);
		iTween.MoveTo(needle,iTween.Hash("position",GameObject.Find(str + 5).transform.position,"time",.5f,"easeType",iTween.EaseType.linear));
		yield return new WaitForSeconds (.5f);
		iTween.MoveTo(needle,iTween.Hash("position",GameObject.Find(str + 6).transform.position,"time",1.5f,"easeType",iTween.EaseType.linear));
		yield return new WaitForSeconds (1.2f);
		GameObject.Find(str + "Stitch3").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		GameObject.Find (str +  "Sew").GetComponent<tk2dSprite>().SetSprite(GameObject.Find(str +  "Sew").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName(str +  "_repair3"));
		needle.GetComponent<tk2dSprite>().FlipY = true;
		needle.GetComponent<tk2dSprite>().FlipX = true;
		yield return new WaitForSeconds (.3f);
		iTween.MoveTo(needle,iTween.Hash("position",GameObject.Find(str + 7).transform.position,"time",.5f,"easeType",iTween.EaseType.linear));
		yield return new WaitForSeconds (.5f);
		iTween.MoveTo(needle,iTween.Hash("position",GameObject.Find(str + 8).transform.position,"time",1.5f,"easeType",iTween.EaseType.linear));
		yield return new WaitForSeconds (1.2f);
			GameObject.Find(str + "Stitch4").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		GameObject.Find (str +  "Sew").GetComponent<tk2dSprite>().SetSprite(GameObject.Find(str +  "Sew").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName(str +  "_repair4"));
		needle.GetComponent<tk2dSprite>().FlipY = false;
		needle.GetComponent<tk2dSprite>().FlipX = false;
		yield return new WaitForSeconds (1f);
		// Counts finished toys against noOfSewObjects.
		sewCounter++;
		GameObject.Find(str + "Sew").SetActive(false);
		// str + "stitch", with a lower-case s, is a separate object from the Stitch1..4 sprites;
		// the stars play at it before it is hidden.
		GameObject.Find ("stars").transform.position = GameObject.Find (str + "stitch").transform.position;
		GameObject.Find ("stars").particleSystem.Play ();
		GameObject.Find ("Sparkles").GetComponent<AudioSource> ().Play ();
		GameObject.Find(str + "stitch").SetActive(false);
		// The needle goes back to Drag.setPosOnUP and the magnifier reappears for the next toy.
		needle.transform.position = Drag.setPosOnUP;
		isReadyToSew = false;
		obj.SetActive (false);
		magniFyingGlass.SetActive (true);
		needle.SetActive (true);
		// If toys are left to sew, the magnifier animation replays. Otherwise, after 1.5 s the
		// basket indicator shows, the tool bar and tool box slide left to x -8.27 and -8.85, the
		// basket slides to x 0, and every toy gets a DragToy.
		if (sewCounter < noOfSewObjects) {
			magniFyingGlass.GetComponent<tk2dSpriteAnimator> ().Play ();
		} else {
			yield return new WaitForSeconds(1.5f);
			GameObject.Find ("basketInd").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
			iTween.MoveTo(GameObject.Find("toolBar"),iTween.Hash("x",-8.27f,"time",.5f,"easeType",iTween.EaseType.linear));
			iTween.MoveTo(GameObject.Find("toolBox"),iTween.Hash("x",-8.849999f,"time",.5f,"easeType",iTween.EaseType.linear));
			iTween.MoveTo(GameObject.Find("basket"),iTween.Hash("x",0f,"time",.5f,"easeType",iTween.EaseType.easeInOutElastic));
			setUpToys();
			yield return new WaitForSeconds (.5f);
		}
		// Tags go back to "1" only here, after any final wait, so no drop test can fire while this
		// coroutine is still running.
		needleRect.tag = "1";
		magniFying.tag = "1";
	}

	/// <summary>
	/// DragToy goes on all eight toys, the inactive locked ones included.
	/// </summary>
	void setUpToys(){
		for(int i =0; i< 8;i++){
			GameObject obj =(GameObject)dtoy[i];
			obj.AddComponent<DragToy>();
		}
	}

	/// <summary>
	/// Does nothing while GameManager reports a touch down. After 0.1 s, the first tap slides the
	/// tool bar and box in to x -3.41 and 0.07 and stops the tap hint. The next tap slides them
	/// back to -4.27 and -0.85, where Levels placed them, and restarts the hint.
	/// </summary>
	IEnumerator onTap(){
		if (GameManager.Instance.isTouchDown == false) {
			yield return new WaitForSeconds (.1f);
			if (isToolVisible == false && navigate == false) {
					isToolVisible = true;
					navigate = true;
					iTween.MoveTo (GameObject.Find ("toolBar"), iTween.Hash ("x", -3.41f, "time", .2f, "easeType", iTween.EaseType.linear));
					iTween.MoveTo (GameObject.Find ("toolBox"), iTween.Hash ("x", .07f, "time", .2f, "easeType", iTween.EaseType.linear));
					GameObject.Find ("tap").GetComponent<tk2dSpriteAnimator> ().Stop ();
					yield return new WaitForSeconds (.4f);
					isToolVisible = false;
			} else if (isToolVisible == false && navigate == true) {
					isToolVisible = true;
					navigate = false;
					iTween.MoveTo (GameObject.Find ("toolBar"), iTween.Hash ("x", -4.27f, "time", .2f, "easeType", iTween.EaseType.linear));
					iTween.MoveTo (GameObject.Find ("toolBox"), iTween.Hash ("x", -.8499999f, "time", .2f, "easeType", iTween.EaseType.linear));
					GameObject.Find ("tap").GetComponent<tk2dSpriteAnimator> ().Play ();
					yield return new WaitForSeconds (.4f);
					isToolVisible = false;
			}
		}
	}

	/// <summary>
	/// Takes the cleared spot's sprite, plays the stars and sparkle sound there, and counts it. At
	/// exactly noOfdust, GameManager's brush flag is set and the magnifier becomes draggable; any
	/// later calls only play the effect.
	/// </summary>
	void postClothWash(tk2dSprite obj){
		Debug.Log ("wash cloth");
		GameObject.Find ("stars").transform.position = obj.transform.position;
		GameObject.Find ("stars").particleSystem.Play ();
		GameObject.Find ("Sparkles").GetComponent<AudioSource> ().Play ();
		dustCounter++;
		if (dustCounter == noOfdust) {
			GameManager.Instance.handBrushDone = true;
			magniFyingGlass.AddComponent<Drag>();
			magniFyingGlass.GetComponent<tk2dSpriteAnimator> ().Play ();

		}
	}


	/// <summary>
	/// Hides all twelve stitch sprites, then builds the two lists. A flag that reads true, its
	/// default, deactivates its toy and basket silhouette and destroys the toy's dust-spot
	/// children: "unlockcat" covers index 1 (toy2, two spots), "unlockHORSE" index 2, "unlocklion"
	/// index 6 and "unlockrhino" index 7. Locked toys are still added, so list positions always
	/// match i.
	/// </summary>
	void initializeObjects(){
		GameObject.Find ("bunnyStitch1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		GameObject.Find ("bunnyStitch2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		GameObject.Find ("bunnyStitch3").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		GameObject.Find ("bunnyStitch4").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		GameObject.Find ("rhinoStitch1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		GameObject.Find ("rhinoStitch2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		GameObject.Find ("rhinoStitch3").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		GameObject.Find ("rhinoStitch4").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		GameObject.Find ("teddyStitch1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		GameObject.Find ("teddyStitch2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		GameObject.Find ("teddyStitch3").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		GameObject.Find ("teddyStitch4").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		 btoy = new  ArrayList();
		dtoy = new ArrayList();
		for(int i =0; i< 8;i++){
			GameObject gm = GameObject.Find("btoy" + (i+1));
			GameObject gm2 = GameObject.Find("toy" + (i+1));
			gm.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
			if(PlayerPrefsX.GetBool ("unlockcat", true) && i == 1){
				gm.SetActive(false);
				gm2.SetActive(false);
				Destroy(gm2.transform.GetChild(0).gameObject);
				Destroy(gm2.transform.GetChild(1).gameObject);
			}
			
			if(PlayerPrefsX.GetBool ("unlockHORSE", true) && i == 2){
				gm.SetActive(false);
				gm2.SetActive(false);
				Destroy(gm2.transform.GetChild(0).gameObject);
			}
			
			if(PlayerPrefsX.GetBool ("unlocklion", true) && i == 6){
				gm.SetActive(false);
				gm2.SetActive(false);
				Destroy(gm2.transform.GetChild(0).gameObject);
			}
			
			if(PlayerPrefsX.GetBool ("unlockrhino", true) && i == 7){
				gm.SetActive(false);
				gm2.SetActive(false);
				Destroy(gm2.transform.GetChild(0).gameObject);
			}
			btoy.Add(gm);
			dtoy.Add(gm2);
		}
		// The nine brush indicators brushInd1..9 start fully transparent.
		for(int i=0;i<9;i++){
			GameObject gm =  GameObject.Find("brushInd" + (i+1));
			gm.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		}
		
		
	}
}
