/*
 * Runs a two-step drag-and-drop scene for up to eight toys, kept as pairs in the lists btoy and
 * rtoy, where index i pairs the objects whose names end in i+1. Update checks every toy each
 * frame. A btoy dropped inside its own rectangle starts postToyAdjustment, which hides it and,
 * over eight seconds, fades in its rtoy partner and makes it draggable. An rtoy dropped in the
 * shared rectangle starts postToyAdjustmentAfterWash, which flies it off and brings the btoy back.
 * Each toy's tag holds its state, and once every live toy has finished, fireworks play and scene 5
 * loads.
 */
using UnityEngine;
using System.Collections;

public class DryingScene : MonoBehaviour {

	/// <summary>
	/// Both lists always hold eight entries, locked toys included, so the fixed loops of eight stay
	/// in range.
	/// </summary>
	ArrayList btoy;
	ArrayList rtoy;
	/// <summary>
	/// Counts toys that finished both steps; the finale starts when it equals numberOfObjectsLive.
	/// </summary>
	int toysDone = 0;
	/// <summary>
	/// Four toys are always in play and Start adds one per unlocked animal, e.g. cat unlocked gives
	/// 5, all four unlocked gives 8.
	/// </summary>
	int numberOfObjectsLive = 4;

	// Use this for initialization
	void Start () {

		// A missing key reads true, meaning locked, so a fresh install keeps the count at 4; these
		// keys must match the index checks in initializeObjects.
		if (!PlayerPrefsX.GetBool ("unlockcat", true)) {
			numberOfObjectsLive++;
		}
		
		if (!PlayerPrefsX.GetBool ("unlockHORSE", true)) {
		
			numberOfObjectsLive++;
		}
		if (!PlayerPrefsX.GetBool ("unlocklion", true)) {
			
			numberOfObjectsLive++;
		}
		if (!PlayerPrefsX.GetBool ("unlockrhino", true)) {
			
			numberOfObjectsLive++;
		}

		// The basket hint starts fully transparent and appears only once an rtoy becomes
		// draggable.
		GameObject.Find("basketInd").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0);

		initializeObjects ();

		StartCoroutine (postStart ());
	}

	IEnumerator postStart()
	{

		// Slides the basket in one second after the scene starts.
		yield return  new WaitForSeconds(1);

		iTween.MoveTo (GameObject.Find("basket"), iTween.Hash("x",-5.73f,"easeType",iTween.EaseType.easeInOutElastic,"time",.5f));

	}

	// Update is called once per frame
	void Update () {

		if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown (KeyCode.Escape)) {
			Debug.Log("hiiiii");
			
			// No return follows, so the toy checks below still run this frame.
			Application.LoadLevel(3);
		}
		// A btoy counts as dropped when it lies strictly inside the rectangle with lower-left
		// corner pointN and upper-right corner point1N, N = i+1; for i = 0 that is point1 and
		// point11.
		for (int i = 0; i < 8; i++) {

			GameObject gm = (GameObject)btoy[i];
		
			if(gm.transform.position.x > GameObject.Find("point" + (i+1)).transform.position.x)

			{
				if(gm.transform.position.y > GameObject.Find("point" + (i+1)).transform.position.y)

					
				{
					if(gm.transform.position.x < GameObject.Find("point1" + (i+1)).transform.position.x)
					{

						if(gm.transform.position.y < GameObject.Find("point1" + (i+1)).transform.position.y)

						{

						// Tag 1 marks a waiting toy; switching it to 2 and removing DragToy and
						// the collider makes this fire only once. int.Parse throws on a tag that
						// is not a number, which ends this Update call.
						if(int.Parse(gm.tag)==1)
						{
							gm.tag = "2";

							GameObject.Find("Yeah").GetComponent<AudioSource>().Play();
								Destroy(gm.GetComponent<DragToy>());
								Destroy(gm.GetComponent<BoxCollider>());
							
							StartCoroutine(postToyAdjustment(gm,i));
						
						}
						}

					}

					
				}
			
			}

		}

		
		for (int i = 0; i < 8; i++) {
			
			GameObject gm = (GameObject)rtoy[i];
			
			// Every rtoy shares one fixed world rectangle, x about -3.62 to -1.51 and y about
			// -1.36 to -0.26, with strict bounds.
			if(gm.transform.position.x > -3.619904f)
				
			{
				if(gm.transform.position.y > -1.361966f)
					
					
				{
					if(gm.transform.position.x < -1.509928f)
					{
						
						if(gm.transform.position.y < -0.2608762f)
							
						{
							
							if(int.Parse(gm.tag)==1)
							{
								gm.tag = "2";
								GameObject.Find("Yeah").GetComponent<AudioSource>().Play();
								
								// Hides the looping basket hint from postToyAdjustment as soon as
								// a toy is dropped.
								GameObject.Find("basketInd").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0);
								
								Destroy(gm.GetComponent<DragToy>());
								Destroy(gm.GetComponent<BoxCollider>());
								StartCoroutine(postToyAdjustmentAfterWash(gm,i));
								
								
							}
						}
						
					}
					
					
				}
				
			}
			
		}
	}

	IEnumerator postToyAdjustmentAfterWash(GameObject obj,int i)
	{
		yield return new WaitForSeconds(.1f);


		iTween.MoveTo(obj,iTween.Hash("position",GameObject.Find("postmovePoint").transform.position
		                              	,"time",.5f,"easeType",iTween.EaseType.linear));
		iTween.RotateTo (obj, iTween.Hash ("z", 900,"speed",130f));
		
		yield return new WaitForSeconds(0.5f);

		iTween.MoveTo(obj,iTween.Hash("position",GameObject.Find("postendPoint").transform.position
		                              	,"time",.5f,"easeType",iTween.EaseType.linear));


		yield return new WaitForSeconds(.5f);

		GameObject.Find ("stars").transform.position = obj.transform.position;
		GameObject.Find ("stars").particleSystem.Play ();


		GameObject.Find("Sparkles").GetComponent<AudioSource>().Play();


		obj.SetActive(false);


		// The btoy returns at the DragToy.setPosOnUP position with tag 2 and no DragToy or
		// collider, so Update cannot trigger it again.
		GameObject gm = (GameObject)btoy[i];

		
		gm.SetActive(true);


		yield return new WaitForSeconds(1f);

		// Counted one second after the toy is hidden.
		toysDone++;
		
		// The single stars emitter is moved to fireWorks1 to fireWorks4 in turn, 1.5 s apart, and
		// scene 5 loads about 5.5 s after this check.
		if (toysDone == numberOfObjectsLive) {
			GameObject.Find ("basketInd").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0);
			GameObject.Find("droplets").GetComponent<AudioSource>().Stop();
			yield return new WaitForSeconds(.5f);


			GameObject.Find ("stars").transform.position = GameObject.Find("fireWorks1").transform.position ;
			GameObject.Find ("stars").particleSystem.Play ();
			GameObject.Find("Sparkles").GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(1.5f);
			GameObject.Find ("stars").transform.position = GameObject.Find("fireWorks2").transform.position ;
			GameObject.Find ("stars").particleSystem.Play ();
			GameObject.Find("Sparkles").GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(1.5f);
			GameObject.Find ("stars").transform.position = GameObject.Find("fireWorks3").transform.position ;
			GameObject.Find ("stars").particleSystem.Play ();
			GameObject.Find("Sparkles").GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(1.5f);
			GameObject.Find ("stars").transform.position = GameObject.Find("fireWorks4").transform.position ;
			GameObject.Find ("stars").particleSystem.Play ();
			GameObject.Find("Sparkles").GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(.5f);
		
			
			
			Application.LoadLevel(5);
		}
	}

	/// <summary>
	/// Timeline from the drop: stars at once, rToypN particles at 0.5 s, droplets and waterEffectN
	/// alpha 0.25 at 2.5 s, then 0.5 at 3.5 s, 0.75 at 5 s, 1 at 6.5 s, and at 8 s the particles
	/// stop and the rtoy gets DragToy.
	/// </summary>
	IEnumerator postToyAdjustment(GameObject obj,int i)
	{

		obj.SetActive (false);

		// Parking the hidden btoy here sets where it reappears when postToyAdjustmentAfterWash
		// reactivates it.
		obj.transform.position = DragToy.setPosOnUP;

		GameObject rgm = (GameObject)rtoy[i];
		
		
		rgm.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		
		
		GameObject.Find ("stars").transform.position = rgm.transform.position;
		GameObject.Find ("stars").particleSystem.Play ();
		
		rgm.AddComponent<ButtonEffect> ();

		yield return new WaitForSeconds(.5f);
		GameObject.Find ("rToyp" + (i + 1)).particleSystem.Play ();

		yield return new WaitForSeconds(2f);

		// All toys share the droplets sound, so it starts only if no earlier toy started it; it
		// stops only in the finale.
		if (!GameObject.Find ("droplets").GetComponent<AudioSource> ().isPlaying) {
			GameObject.Find ("droplets").GetComponent<AudioSource> ().Play();
		}

		GameObject.Find("waterEffect" + (i+1)).GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0.25f);
		
		yield return new WaitForSeconds(1f);

		GameObject.Find("waterEffect" + (i+1)).GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0.5f);


		yield return new WaitForSeconds(1.5f);

		GameObject.Find("waterEffect" + (i+1)).GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0.75f);


		yield return new WaitForSeconds(1.5f);

		GameObject.Find("waterEffect" + (i+1)).GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1f);

		
		yield return new WaitForSeconds(1.5f);

		GameObject.Find ("rToyp" + (i + 1)).particleSystem.Stop ();
		GameObject.Find ("stars").transform.position = rgm.transform.position;
		GameObject.Find ("stars").particleSystem.Play ();

		GameObject.Find("Sparkles").GetComponent<AudioSource>().Play();
		GameObject.Find ("basketInd").transform.position = rgm.transform.position;
		GameObject.Find ("basketInd").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);
		
		// The hint bounces between the rtoy and postendPoint until Update hides it when an rtoy is
		// dropped.
		iTween.MoveTo(GameObject.Find("basketInd"),iTween.Hash("position",GameObject.Find("postendPoint").transform.position,"loopType",iTween.LoopType.pingPong,"time",1f));
		
		// Added last, so the rtoy cannot be dragged into the rectangle before its sequence ends.
		rgm.AddComponent<DragToy> ();
	}


	/// <summary>
	/// Fills both lists in index order and hides the slots of locked animals: index 1 cat, 2 horse,
	/// 6 lion, 7 rhino.
	/// </summary>
	void initializeObjects()
	{
		
		btoy = new ArrayList ();
		
		rtoy = new ArrayList ();
		
		for (int i = 0; i < 8; i++) {
			
			GameObject curr_btoy  = GameObject.Find("btoyy"+(i+1));
			GameObject curr_rtoy  = GameObject.Find("rToy"+(i+1));
			
			GameObject.Find("rToyp"+(i+1)).particleSystem.renderer.sortingOrder = 2;

			// The rtoy and its first child start transparent; postToyAdjustment makes only the
			// rtoy itself opaque again.
			curr_rtoy.GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
			curr_rtoy.transform.GetChild(0).GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
			if(PlayerPrefsX.GetBool("unlockcat", true) && i == 1)
			{
				
				curr_btoy.SetActive(false);
				curr_rtoy.SetActive(false);
			}
			
			if(PlayerPrefsX.GetBool("unlockHORSE", true) && i == 2)
			{
				curr_btoy.SetActive(false);
				curr_rtoy.SetActive(false);
			}
			
			if(PlayerPrefsX.GetBool("unlocklion", true) && i == 6)
			{
				curr_btoy.SetActive(false);
				curr_rtoy.SetActive(false);
			}
			
			if(PlayerPrefsX.GetBool("unlockrhino", true) && i == 7)
			{
				curr_btoy.SetActive(false);
				curr_rtoy.SetActive(false);
			}
			
			// Every btoy gets DragToy, inactive ones included.
			curr_btoy.AddComponent<DragToy>();
			
			btoy.Add(curr_btoy);
			
			rtoy.Add(curr_rtoy);
		}
		// Sorting order 200 draws the stars above the toy particles at order 2.
		GameObject.Find ("stars").particleSystem.renderer.sortingOrder = 200;
	}
}
