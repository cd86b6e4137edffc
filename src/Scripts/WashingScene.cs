/*
 * Runs a laundry mini-game in three drag stages: basket toys go into the machine, the surf box is
 * dropped on to start the wash, and the washed toys go back to the basket. btoy and mtoy are
 * parallel lists of eight basket and machine toys with matching indices. machineCounter,
 * isSurfBoxReady, isWashingDone and basketCounter gate the drop checks in Update, so each stage
 * opens only after the one before it ends. Toys at indices 1, 2, 6 and 7 stay hidden while their
 * unlock key reads true, which is the default. Returning every toy plays fireworks and loads scene
 * 4.
 */
using UnityEngine;
using System.Collections;

public class WashingScene : MonoBehaviour {
	private ArrayList btoy;
	private ArrayList mtoy;
	/// <summary>
	/// Set only after setUpMachine has put all eight toys in btoy, so Update never indexes past the
	/// end of the list.
	/// </summary>
	private bool isDragAdded;
	private int machineCounter;
	private int basketCounter;
	private int dustCounter;
	private bool isSurfBoxReady;
	private bool isWashingDone;
	/// <summary>
	/// Counts the toys the player must move. It starts at the four always shown (indices 0, 3, 4
	/// and 5), and Start adds one for each unlock key that reads false.
	/// </summary>
	private int numberOfObjectsLive=4;
	/// <summary>
	/// Computed in Start but only logged here.
	/// </summary>
	private int noOfdust=4;
	// Use this for initialization
	void Start () {
		// The coroutine runs up to its first wait before initializeObjects creates btoy and mtoy.
		// It reaches btoy.Add only after about four seconds of waits, when both lists already
		// exist.
		StartCoroutine(setUpMachine());
		initializeObjects();
		// PlayerPrefsX.GetBool defaults to true, so a missing key keeps that toy hidden and only
		// false shows it. For example, if only "unlockcat" is false, numberOfObjectsLive becomes 5
		// and noOfdust becomes 6.
		if(!PlayerPrefsX.GetBool("unlockcat",true)){
			numberOfObjectsLive++;
			noOfdust=noOfdust+2;
			Debug.Log("no of dust"+noOfdust);
		}
		if(!PlayerPrefsX.GetBool("unlockHORSE",true)){
			numberOfObjectsLive++;
			noOfdust=noOfdust+1;
			Debug.Log("no of dust"+noOfdust);
		}
		if(!PlayerPrefsX.GetBool("unlocklion",true)){
			numberOfObjectsLive++;
			noOfdust=noOfdust+1;
			Debug.Log("no of dust"+noOfdust);
		}
		if(!PlayerPrefsX.GetBool("unlockrhino",true)){
			numberOfObjectsLive++;
			noOfdust=noOfdust+1;
			Debug.Log("no of dust"+noOfdust);
		}
		AdsHandler.Instance.ShowLeadboltAlert();
		AdsHandler.Instance.LogScreenGoogleAnalytic("Office 2 Scene");
	}
	//setUp machine Coroutine for opening the machine setting the base of the machin and adding drag on toys//
	private IEnumerator setUpMachine(){
		GameObject.Find("machineDoorOpen").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f, 0f);
		GameObject.Find("surfBoxOpen").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f, 0f);
		StartCoroutine(characterHeadAnimation());
		iTween.MoveTo(GameObject.Find("basket"),iTween.Hash("x",-5.73f,"easeType",iTween.EaseType.easeInOutElastic,"time",0.5f));
		yield return new WaitForSeconds(1.5f);
		GameObject.Find("machineDoorOpen").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f, 0f);
		yield return new WaitForSeconds(1.5f);
		// After three seconds the closed door sprite is swapped for the open one, which then
		// swings to y -60.
		GameObject.Find("machineDoorOpen").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f, 1f);
		GameObject.Find("machineDoor").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f, 0f);
		iTween.RotateTo(GameObject.Find("machineDoorOpen"),iTween.Hash("y",-60,"speed",30f));	
		yield return new WaitForSeconds(1f);
		// Hidden toys are deactivated and lose their child sprites (two for index 1, one
		// otherwise). Every toy still gets DragToy and a btoy slot, so its index keeps matching
		// mtoy.
		for(int i=0; i<8; i++){
			GameObject bgm=GameObject.Find("btoy"+(i+1));
			if(PlayerPrefsX.GetBool("unlockcat",true) && i==1){
				bgm.SetActive(false);
				Destroy(bgm.transform.GetChild(0).gameObject);
				Destroy(bgm.transform.GetChild(1).gameObject);
			}
			else if(PlayerPrefsX.GetBool("unlockHORSE",true) && i==2){
				bgm.SetActive(false);
				Destroy(bgm.transform.GetChild(0).gameObject);
			}
			else if(PlayerPrefsX.GetBool("unlocklion",true) && i==6){
				bgm.SetActive(false);
				Destroy(bgm.transform.GetChild(0).gameObject);
			}
			else if(PlayerPrefsX.GetBool("unlockrhino",true) && i==7){
				bgm.SetActive(false);
				Destroy(bgm.transform.GetChild(0).gameObject);
			}
			bgm.AddComponent<DragToy>();
			btoy.Add(bgm);
		}
		isDragAdded=true;
	}
	// Update is called once per frame//
	void Update () {
		if(Application.platform ==RuntimePlatform.Android){
			if (Input.GetKeyDown(KeyCode.Escape)) { 
				Debug.Log("hiiiii");
				Application.LoadLevel(2);
			}
		}
		//Checking the position of the toys that have been dragged//
		if(isDragAdded){
			for(int i=0; i<8; i++){
				GameObject go=(GameObject)btoy[i];
				// A basket toy counts as dropped into the machine when its position lies inside
				// this rectangle and its tag is "1". Retagging it to "2" and removing DragToy make
				// the drop fire only once. Every toy's tag must parse as an integer.
				if(go.transform.position.x>0.114517f && go.transform.position.y> -1.138286f && go.transform.position.x< 1.570589f && go.transform.position.y<0.1326206f && int.Parse(go.tag)==1){
					go.tag="2";
					GameObject.Find("Yeah").GetComponent<AudioSource>().Play();
					Destroy(go.GetComponent<DragToy>());
					StartCoroutine(postToyAdjustment(go, i));
				}
			}
		}
		//Checking position of the surfbox//
		if(GameObject.Find("surfBox").transform.position.x> -0.6636077f && GameObject.Find("surfBox").transform.position.y> 0.03608125f && GameObject.Find("surfBoxOpen").transform.position.x< 0.8948129f && GameObject.Find("surfBox").transform.position.y< 1.429006f && int.Parse(GameObject.Find("surfBox").tag)==1 && isSurfBoxReady){
			Destroy(GameObject.Find("surfBox").GetComponent<Drag>());
			GameObject.Find("surfBox").tag="2";
			StartCoroutine(postSurfBoxAdjustment(GameObject.Find("surfBox")));
		}
		//Checking position of the toys in machine//
		if(isWashingDone){
			for(int i=0; i<8; i++){
				GameObject go=(GameObject)mtoy[i];
				// After the wash, a machine toy dropped inside this rectangle starts its trip back
				// to the basket.
				if(go.transform.position.x>-3.726567f && go.transform.position.y> -1.896598f && go.transform.position.x< -1.711484f && go.transform.position.y<-1.028993f && int.Parse(go.tag)==1){
					go.tag="2";
					GameObject.Find("Yeah").GetComponent<AudioSource>().Play();
					Destroy(go.GetComponent<DragToy>());
					StartCoroutine(postToyAdjustmentAfterWash(go, i));
				}
			}
		}
	}
	
	//PostTOyAdjustment after washing//
	private IEnumerator postToyAdjustmentAfterWash(GameObject obj, int i){
		yield return new WaitForSeconds(0.1f);
		// The toy moves to postmovePoint while spinning, then to postendPoint. Each leg takes 0.5
		// s, matched by the waits.
		iTween.MoveTo(obj,iTween.Hash("position",GameObject.Find("postmovePoint").transform.position,"time",0.5f,"easeType",iTween.EaseType.linear));
		iTween.RotateTo(obj,iTween.Hash("z",900,"speed",130f));
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(obj,iTween.Hash("position",GameObject.Find("postendPoint").transform.position,"time",0.5f,"easeType",iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("stars").transform.position=obj.transform.position;
		GameObject.Find("stars").particleSystem.Play();
		GameObject.Find("Sparkles").GetComponent<AudioSource>().Play();
		// The machine copy is hidden, and the basket toy with the same index, which
		// postToyAdjustment deactivated, is shown again.
		obj.SetActive(false);
		GameObject gm=(GameObject)btoy[i];
		gm.SetActive(true);
		basketCounter++;
		// When basketCounter reaches numberOfObjectsLive, four bursts play 0.5 s apart at
		// fireWorks1 to fireWorks4, then scene 4 loads.
		if(basketCounter==numberOfObjectsLive){
			yield return new WaitForSeconds(0.5f);
			GameObject.Find("stars").transform.position=GameObject.Find("fireWorks1").transform.position;
			GameObject.Find("stars").particleSystem.Play();
			GameObject.Find("Sparkles").GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(0.5f);
			GameObject.Find("stars").transform.position=GameObject.Find("fireWorks2").transform.position;
			GameObject.Find("stars").particleSystem.Play();
			GameObject.Find("Sparkles").GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(0.5f);
			GameObject.Find("stars").transform.position=GameObject.Find("fireWorks3").transform.position;
			GameObject.Find("stars").particleSystem.Play();
			GameObject.Find("Sparkles").GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(0.5f);
			GameObject.Find("stars").transform.position=GameObject.Find("fireWorks4").transform.position;
			GameObject.Find("stars").particleSystem.Play();
			GameObject.Find("Sparkles").GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(0.5f);
			Application.LoadLevel(4);
		}
	}
	
	
	//postSurfBox position adjustment//
	private IEnumerator postSurfBoxAdjustment(GameObject obj){
		yield return new WaitForSeconds(0.1f);
		// The box moves to movePoint and tilts to z 60, surf1 pours for three seconds, then the
		// box tilts back and returns to setUpPos.
		iTween.MoveTo(obj,iTween.Hash("position",GameObject.Find("movePoint").transform.position,"time",0.5f,"easeType",iTween.EaseType.linear));
		iTween.RotateTo(obj,iTween.Hash("z",60,"speed",20f));
		yield return new WaitForSeconds(1f);
		GameObject.Find("surf1").particleSystem.Play();
		yield return new WaitForSeconds(3f);
		GameObject.Find("surf1").particleSystem.Stop();
		GameObject.Find("surfBoxOpen").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f, 0f);
		iTween.RotateTo(obj,iTween.Hash("z",0,"speed",40f));
		iTween.MoveTo(obj,iTween.Hash("position",GameObject.Find("setUpPos").transform.position,"time",0.5f,"easeType",iTween.EaseType.linear));
		yield return new WaitForSeconds(1f);
		GameObject.Find("foam").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f, 1f);
		GameObject.Find("foamObj1").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f, 1f);
		GameObject.Find("foamObj2").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f, 1f);
		GameObject.Find("foamObj3").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f, 1f);
		GameObject.Find("bubbles").particleSystem.Play();
		GameObject.Find("machineSound").GetComponent<AudioSource>().Play();
		GameObject.Find("bubbleSound").GetComponent<AudioSource>().Play();
		GameObject.Find("foam").GetComponent<tk2dSpriteAnimator>().Play();
		// The wash lasts 5.5 s: the machine toy spins toward z 10000 and the machine's scale
		// pulses to 1.3 in a ping-pong loop. Only the iTween.Stop calls below end these two
		// tweens.
		iTween.RotateTo(GameObject.Find("machineToy"),iTween.Hash("z",10000,"speed",200f,"easeType",iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find("machine"),iTween.Hash("x",1.3f,"y",1.3f,"easeType",iTween.EaseType.linear,"loopType",iTween.LoopType.pingPong,"time",0.2));
		yield return new WaitForSeconds(5.5f);
		iTween.Stop(GameObject.Find("machineToy"));
		iTween.Stop(GameObject.Find("machine"));
		GameObject.Find("machineSound").GetComponent<AudioSource>().Stop();
		GameObject.Find("bubbleSound").GetComponent<AudioSource>().Stop();
		GameObject.Find("foam").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f, 0f);
		GameObject.Find("foam").GetComponent<tk2dSpriteAnimator>().Stop();
		GameObject.Find("foamObj1").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f, 0f);
		GameObject.Find("foamObj2").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f, 0f);
		GameObject.Find("foamObj3").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f, 0f);
		GameObject.Find("bubbles").particleSystem.Stop();
		GameObject.Find("machineDoorOpen").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f, 1f);
		GameObject.Find("machineDoor").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f, 0f);
		iTween.RotateTo(GameObject.Find("machineDoorOpen"),iTween.Hash("y",-60,"speed",30f));
		// Set in the same frame as the loop below, so by the time Update reads mtoy, all eight
		// toys already have DragToy.
		isWashingDone=true;
		// Toys at index 1, 2, 6 or 7 whose key reads true are deactivated again. Every machine toy
		// gets DragToy, hidden or not.
		for(int i=0; i<8; i++){
			GameObject bgm=(GameObject)mtoy[i];
			if(PlayerPrefsX.GetBool("unlockcat",true) && i==1){
				bgm.SetActive(false);
			}
			else if(PlayerPrefsX.GetBool("unlockHORSE",true) && i==2){
				bgm.SetActive(false);
			}
			else if(PlayerPrefsX.GetBool("unlocklion",true) && i==6){
				bgm.SetActive(false);
			}
			else if(PlayerPrefsX.GetBool("unlockrhino",true) && i==7){
				bgm.SetActive(false);
			}
			bgm.AddComponent<DragToy>();
		}
	}
	//postTOyAdjustment//
	private IEnumerator postToyAdjustment(GameObject obj, int i){
		// Makes the dropped basket toy's child sprite transparent, and both children in the
		// index-1 branch.
		if(PlayerPrefsX.GetBool("unlockcat",true) && i==1){
			obj.transform.GetChild(0).GetComponent<tk2dSprite>().color=new Color(1f,1f,1f, 0f);
			obj.transform.GetChild(1).GetComponent<tk2dSprite>().color=new Color(1f,1f,1f, 0f);
		}
		else if(PlayerPrefsX.GetBool("unlockHORSE",true) && i==2){
			obj.transform.GetChild(0).GetComponent<tk2dSprite>().color=new Color(1f,1f,1f, 0f);
		}
		else if(PlayerPrefsX.GetBool("unlocklion",true) && i==6){
			obj.transform.GetChild(0).GetComponent<tk2dSprite>().color=new Color(1f,1f,1f, 0f);
		}
		else if(PlayerPrefsX.GetBool("unlockrhino",true) && i==7){
			obj.transform.GetChild(0).GetComponent<tk2dSprite>().color=new Color(1f,1f,1f, 0f);
		}
		else{
			obj.transform.GetChild(0).GetComponent<tk2dSprite>().color=new Color(1f,1f,1f, 0f);
		}
		// The basket toy is hidden and parked at DragToy.setPosOnUP, where it reappears after the
		// wash.
		obj.SetActive(false);
		obj.transform.position=DragToy.setPosOnUP;
		GameObject gm=(GameObject)mtoy[i];
		// Making the machine toy at the same index visible shows that this toy is loaded.
		gm.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f, 1f);
		GameObject.Find("Sparkles").GetComponent<AudioSource>().Play();
		GameObject.Find("stars").transform.position=gm.transform.position;
		GameObject.Find("stars").particleSystem.Play();
		machineCounter++;
		// Once every live toy is loaded, the door swings shut and the sprites swap back. The surf
		// box then becomes draggable with a punch-scale effect, and isSurfBoxReady lets Update
		// accept its drop.
		if(machineCounter==numberOfObjectsLive){
			iTween.RotateTo(GameObject.Find("machineDoorOpen"),iTween.Hash("y",0,"speed",30f));
			yield return new WaitForSeconds(0.5f);
			GameObject.Find("machineDoorOpen").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f, 0f);
			GameObject.Find("machineDoor").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f, 1f);
			GameObject.Find("surfBoxOpen").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f, 1f);
			GameObject.Find("surfBox").AddComponent<Drag>();	
			GameObject.Find("surfBox").AddComponent<punchScaleEffect>();
			isSurfBoxReady=true;
		}
		yield return new WaitForSeconds(0f);
	}
	//initializeObjects//
	private void initializeObjects(){
		btoy=new ArrayList();
		mtoy=new ArrayList();
		// All eight machine toys are added even when hidden, so mtoy[i] and btoy[i] always name
		// the same toy.
		for(int i=0; i<8;i++){
			GameObject obj=GameObject.Find("mtoy"+(i+1));
			// Machine toys start transparent and appear one at a time in postToyAdjustment.
			obj.GetComponent<tk2dSprite>().color=new Color(1f,1f,1f, 0f);
			if(PlayerPrefsX.GetBool("unlockcat",true) && i==1){
				obj.SetActive(false);
			}
			else if(PlayerPrefsX.GetBool("unlockHORSE",true) && i==2){
				obj.SetActive(false);
			}
			else if(PlayerPrefsX.GetBool("unlocklion",true) && i==6){
				obj.SetActive(false);
			}
			else if(PlayerPrefsX.GetBool("unlockrhino",true) && i==7){
				obj.SetActive(false);
			}
			mtoy.Add(obj);
		}
		GameObject.Find("foam").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f, 0f);
		GameObject.Find("stars").particleSystem.renderer.sortingOrder=200;
		GameObject.Find("surf1").particleSystem.renderer.sortingOrder=200;
		GameObject.Find("bubbles").particleSystem.renderer.sortingOrder=4;
	}
	//characterHeadAnimation//
	private IEnumerator characterHeadAnimation(){
		// Nods the head down 0.1 and back up over about one second while playing the "no" sound.
		// It then waits 5.5 s and restarts itself, looping about every six seconds for as long as
		// the object lives. The upward target is read after the first move ends, so the head ends
		// up roughly where it started.
		iTween.MoveTo(GameObject.Find("head"),iTween.Hash("y",GameObject.Find("head").transform.position.y-0.1f,"time",0.5f));
		GameObject.Find("no").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("head"),iTween.Hash("y",GameObject.Find("head").transform.position.y+0.1f,"time",0.5f));
		yield return new WaitForSeconds(5.5f);
		StartCoroutine(characterHeadAnimation());
	}
}
