/*
 * Handles the capture and share buttons. A capture press hides the button group, shows a native
 * progress dialog and saves screenshot.png; screenShotCapture later hands the data path to the
 * native side and shows the buttons again. The share flow runs FB.Init, then login, then a
 * coroutine that grabs the frame as PNG and posts it to the user's photos. The response callback
 * logs out, counts successful shares in PlayerPrefs and plays a slide on the third and sixth
 * share. GameManager.isDialogVisible is shared state: while it is true, capture presses are
 * ignored.
 */
using UnityEngine;
using System.Collections;
using Facebook;
using System;
public class FSCMainScript : MonoBehaviour
{
	static FSCMainScript instance;
	GameObject BtnHome;
	GameObject BtnReplay;
	GameObject BtnCapture;
	GameObject BtnFacebook;
	GameObject toolbox;
	Vector3 screenPoint;
	Vector3 offset;
	
	/// <summary>
	/// Finds the scene's FSCMainScript the first time it is read and caches it; it stays null if
	/// the scene has no such component.
	/// </summary>
	public static FSCMainScript Instance
	{	
		get
		{
			if (instance == null)
			{
				instance = (FSCMainScript)FindObjectOfType(typeof(FSCMainScript));
			}
			return instance;
		}
	}
	void Start () 
	{
		AdsHandler.Instance.loadAndroidNative();
		// toolbox must be set before disableButtons or enableButtons run, since both toggle the
		// whole "buttons" object.
		toolbox= GameObject.Find("buttons");
		
	
	}
	
	// Update is called once per frame
	 void Update () 
	{
			
	}
	
	
	public string ApiQuery = String.Empty;
	
	/// <summary>
	/// Clears the dialog flag so capture works again and slides fbdialog to x 15.17 over half a
	/// second. It then asks the native object for network status and logs the event to both
	/// analytics services.
	/// </summary>
	public void FacebookButtonUp()
	{
		GameManager.Instance.isDialogVisible=false;
		iTween.MoveTo(GameObject.Find("fbdialog"),iTween.Hash("x",15.17,"time", 0.5f,"easeType",iTween.EaseType.linear));
		Debug.Log("hello");
		AdsHandler.Instance.loadAndroidNative();
		AdsHandler.Instance.obj.Call("isNetworkOnline");
		FlurryAgent.Instance.logEvent("facebook");
		AdsHandler.Instance.LogEventGoogleAnalytic("facebook");
	}
	
	
	/// <summary>
	/// Ignored while GameManager reports a dialog as visible, so a capture cannot start during a
	/// dialog or a celebration slide.
	/// </summary>
	public void CaptureButtonUp()
	{
		
		if(!GameManager.Instance.isDialogVisible)
		{
			
			Debug.Log("hello");
			CaptureScreen();
			FlurryAgent.Instance.logEvent("Capture");
			AdsHandler.Instance.LogEventGoogleAnalytic("Capture");
		}
	}
	
	#region Facebook Functions
		private void CallFBInit()
		{
			FB.Init(OnInitComplete, OnHideUnity);
		}
		
		/// <summary>
		/// Runs after FB.Init completes; it hides the buttons and goes straight into login, whose
		/// callback shows them again.
		/// </summary>
		private void OnInitComplete()
		{
			Debug.Log("FB.Init completed: Is user logged in? " + FB.IsLoggedIn);
			disableButtons();
			CallFBLogin();
		}
		
		private void OnHideUnity(bool isGameShown)
		{
			Debug.Log("Is game showing? " + isGameShown);
		}
		
		
		private void CallFBLogin()
		{
			FB.Login("email,publish_actions", LoginCallback);
		}
		
		/// <summary>
		/// Both branches re-enable the buttons that OnInitComplete hid. On success the screenshot
		/// coroutine starts and the native wait dialog is shown; Callback hides that dialog.
		/// </summary>
		private void LoginCallback(FBResult result)
		{
			
			if (FB.IsLoggedIn)
			{
				
				StartCoroutine(TakeScreenshot());
				
				AdsHandler.Instance.obj.Call("showWaitDialog");
				
				enableButtons();
			}
			else
			{
				enableButtons();
				Debug.Log("The use is not logged in properly **");
			}
		
			
			Debug.Log("LoginCallback****** Called****");
		}
		
		
		IEnumerator TakeScreenshot()
		{
			// ReadPixels must run after the frame has finished rendering, so the coroutine waits
			// for the end of the frame.
			yield return new WaitForEndOfFrame();
			int width = Screen.width;
			int height = Screen.height;
			// The whole screen is copied into a texture of the same size, with no mipmaps, then
			// encoded as PNG bytes.
			Texture2D tex = new Texture2D(width, height, TextureFormat.RGB24, false);
			// Read screen contents into the texture
			tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
			tex.Apply();
			byte[] screenshot = tex.EncodeToPNG();
			
			// The PNG goes in the "image" field and a fixed caption in "message" of a multipart
			// POST to me/photos; the response arrives in Callback.
			var wwwForm = new WWWForm();
			wwwForm.AddBinaryData("image", screenshot, "InteractiveConsole.png");
			wwwForm.AddField("message", " Help the princess wash her toys and clean up her room. Download this exciting Princess Toy Wash game for free now and Enjoy!!"+"\n"+"https://play.google.com/store/apps/details?id=com.example.princess.toy.wash");
			FB.API("me/photos", HttpMethod.POST, Callback, wwwForm);
			
			
		}
		
		/// <summary>
		/// Hides the wait dialog and logs out whatever the result, then on success increments the
		/// stored facebook_dialog count. Example: the count goes from 2 to 3, so unlocklion is
		/// stored as false and congo1 slides in; at 6 the same happens for unlockrhino and congo2.
		/// Other counts change nothing else.
		/// </summary>
		private void Callback(FBResult result)
		{
			AdsHandler.Instance.obj.Call("hideWaitDialog");
			
			CallFBLogout();
			if (result.Error != null)
			{
				Debug.Log("Error Response:\n" + result.Error);
			}
			else if (!ApiQuery.Contains("/picture"))
			{
				Debug.Log("Success Response:\n"+ result.Text);
				AdsHandler.Instance.obj.Call("showToast","Photo posted successfully !");
				int shareCount = PlayerPrefs.GetInt("facebook_dialog",0);
				shareCount++ ;
				PlayerPrefs.SetInt("facebook_dialog",shareCount);
				if(  PlayerPrefs.GetInt("facebook_dialog",0) == 3)
				{
					// The flag blocks capture until onCongo1 clears it, about 3.1 seconds later
					// (0.1 s delay plus a 3 s hold).
					GameManager.Instance.isDialogVisible=true;
					  PlayerPrefsX.SetBool("unlocklion",false);
					StartCoroutine(onCongo1());
				}
				if( PlayerPrefs.GetInt("facebook_dialog",0) == 6)
				{
					GameManager.Instance.isDialogVisible=true;
					PlayerPrefsX.SetBool("unlockrhino",false);
					StartCoroutine(onCongo2());
				}
			}
			else
			{
				Debug.Log("Success Response:\n");
			}
		}
		
		private void CallFBLogout()
		{
			FB.Logout();
		}
		
		public void disableButtons()
		{
			toolbox.SetActive(false);
		}
		
		public void enableButtons()
		{
			Debug.Log("btn visible");
			toolbox.SetActive(true);
		}
		
			
		/// <summary>
		/// Hides the buttons, shows the native progress dialog and saves screenshot.png; the
		/// buttons stay hidden until screenShotCapture runs.
		/// </summary>
		public void CaptureScreen()
	{
		Debug.Log("hello");
		disableButtons();
		AdsHandler.Instance.loadAndroidNative();
		AdsHandler.Instance.obj.Call("showProgressDialog");
		FlurryAgent.Instance.logEvent("Capture");
		
		string path = "screenshot.png";
		
									
			Application.CaptureScreenshot( path ); // saves the screens shot at the inital scaled dimenstions.
		Debug.Log("Application Data-->"+Application.persistentDataPath);
			
	}
	
	/// <summary>
	/// Passes Application.persistentDataPath to the native savePhoto call, shows the buttons that
	/// CaptureScreen hid, then shows a toast.
	/// </summary>
	public void screenShotCapture()
	{
		Debug.Log("call back  of capture screenshot");
		AdsHandler.Instance.loadAndroidNative();
		AdsHandler.Instance.obj.Call("savePhoto", Application.persistentDataPath); 
		enableButtons();
		AdsHandler.Instance.loadAndroidNative();
		AdsHandler.Instance.obj.Call("showToast","Wallpaper personalized successfully !");
	}
		
		
		
		#endregion

	#region AddMask
		/// <summary>
		/// Clones the DepthMask object at (x, y, 0) only inside the fixed rectangle; for example,
		/// (0, 0) adds a mask and x = 2.0 adds nothing. The eat sound starts only when it is not
		/// already playing, so repeated calls do not restart it.
		/// </summary>
		public void AddMask(float x,float y)
		{
			if(x>-1.549063 && x <1.986897 && y<3.704161 && y> -2.551768)
			{
				Debug.Log("eating");
				Instantiate(GameObject.Find("DepthMask"),new Vector3(x,y,0),Quaternion.identity);
				if(!GameObject.Find("EatSound").audio.isPlaying)
				{
					GameObject.Find("EatSound").audio.Play();
					
				}
				
			}
		}
	#endregion
	
	
	/// <summary>
	/// Slides congo1 to x 0 with an elastic ease, holds it for three seconds, slides it out to x
	/// -15 and clears the dialog flag; onCongo2 does the same with congo2.
	/// </summary>
	IEnumerator onCongo1()
	{
		yield return new WaitForSeconds(0.1f);
			iTween.MoveTo(GameObject.Find("congo1"),iTween.Hash("x",0f,"easeType",iTween.EaseType.easeInOutElastic,"time",0.5f));
			yield return new WaitForSeconds(3f);
			iTween.MoveTo(GameObject.Find("congo1"),iTween.Hash("x",-15f,"easeType",iTween.EaseType.easeInOutElastic,"time",0.5f));
		GameManager.Instance.isDialogVisible=false;
	}
	IEnumerator onCongo2()
	{
		yield return new WaitForSeconds(0.1f);
		iTween.MoveTo(GameObject.Find("congo2"),iTween.Hash("x",0f,"easeType",iTween.EaseType.easeInOutElastic,"time",0.5f));
		yield return new WaitForSeconds(3f);
		iTween.MoveTo(GameObject.Find("congo2"),iTween.Hash("x",-15f,"easeType",iTween.EaseType.easeInOutElastic,"time",0.5f));
		GameManager.Instance.isDialogVisible=false;
	}
		
}
