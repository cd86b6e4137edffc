/*
 * Cycles through three promoted apps, asking AdsHandler whether each one is installed and sliding
 * that app's banner in or out. The shared AdsHandler.Instance.ShowAdCounter, from 1 to 3, acts as
 * the cursor. ShowAd advances it, a reply of "eclipse" marks the app under the cursor as
 * installed, and AppInstalledTest shows that app's banner.
 */
using UnityEngine;
using System.Collections;

public class AdsScript : MonoBehaviour {
	/// <summary>
	/// Package ids are checked in turn, and myStatus keeps one installed flag at the same index as
	/// each id.
	/// </summary>
	private ArrayList myList=new ArrayList();
	private ArrayList myStatus=new ArrayList();
	// Use this for initialization
	void Start () {
		myList.Add("com.plum.wrist.surgery");
		myList.Add("com.plum.manicure.nailsalons");
		myList.Add("com.plum.ankel.surgery");
		myStatus.Add(false);
		myStatus.Add(false);
		myStatus.Add(false);
		// Any status other than "eclipse" only advances the cursor, so this call starts the first
		// check.
		ShowAd("unity");
	}
	public void ShowAd(string status){
		if(status.Equals("eclipse")){
			// ShowAdCounter must be between 1 and 3 here, pointing at the app checked last.
			myStatus[AdsHandler.Instance.ShowAdCounter-1]=true;
		}
		if(!allAppsInstalled()){
		// The cursor wraps so it cycles 1, 2, 3, 1: a value of 3 resets to 0, and the increment
		// below makes it 1, which checks the first package again.
		if(AdsHandler.Instance.ShowAdCounter==3){
			AdsHandler.Instance.ShowAdCounter=0;
		}
		AdsHandler.Instance.ShowAdCounter++;
			if(AdsHandler.Instance.ShowAdCounter<=myList.Count){
				AdsHandler.Instance.CheckInstalledApp((string)myList[AdsHandler.Instance.ShowAdCounter-1]);
			}
		}
	}
	/// <summary>
	/// Returns true only when every flag is set, and stops at the first false one.
	/// </summary>
	public bool allAppsInstalled(){
		bool isInstalled=true;
		for(int i=0; i<myStatus.Count; i++){
			if(!(bool)myStatus[i]){
				isInstalled=false;
				break;
			}
		}
		return isInstalled;
	}
	// Update is called once per frame
	void Update () {
	}
	/// <summary>
	/// Values 1 to 3 log an analytics event, slide that banner to y -22 over one second and open
	/// its store page; any other value does nothing.
	/// </summary>
	private void AdClicked(int pNum){
		switch(pNum){
			case 1 :
			{
			AdsHandler.Instance.LogEventGoogleAnalytic("Promotion Wrist Surgary");
			iTween.MoveTo(GameObject.Find("AdFirst"),iTween.Hash("position",new Vector3(0,-22f,0),"easeType",iTween.EaseType.easeOutQuad,"time",1f));
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.plum.wrist.surgery");
			break;
			}
			case 2 :
			{
			AdsHandler.Instance.LogEventGoogleAnalytic("Promotion Manicure Salon");
			iTween.MoveTo(GameObject.Find("AdSecond"),iTween.Hash("position",new Vector3(0,-22f,0),"easeType",iTween.EaseType.easeOutQuad,"time",1f));
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.plum.manicure.nailsalons");
			break;
			}
			case 3 :
			{
			AdsHandler.Instance.LogEventGoogleAnalytic("Promotion Ankle Surgery");
			iTween.MoveTo(GameObject.Find("AdThird"),iTween.Hash("position",new Vector3(0, -22f, 0),"easeType",iTween.EaseType.easeOutQuad,"time",1f));
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.plum.ankel.surgery");
			break;
			}
		}
	}
	/// <summary>
	/// pStatus is never read; the banner shown is the one for the current cursor.
	/// </summary>
	public void AppInstalledTest(string pStatus){
		switch(AdsHandler.Instance.ShowAdCounter){
		case 1:
			iTween.MoveTo(GameObject.Find("AdFirst"),iTween.Hash("position",new Vector3(0,-2.760947f,0),"easeType",iTween.EaseType.easeOutQuad,"time",1f));
		break;
		case 2:
			iTween.MoveTo(GameObject.Find("AdSecond"),iTween.Hash("position",new Vector3(0,-2.987684F,0),"easeType",iTween.EaseType.easeOutQuad,"time",1f));
		break;
		case 3:
			iTween.MoveTo(GameObject.Find("AdThird"),iTween.Hash("position",new Vector3(0,-2.819628F,0),"easeType",iTween.EaseType.easeOutQuad,"time",1f));
		break;
		}
	}
}
