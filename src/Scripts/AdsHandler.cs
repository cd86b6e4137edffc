/*
 * Wraps one Android Java object behind a single instance created on first access. Each public
 * method first calls loadAndroidNative, which creates the Java object only while obj is null, then
 * calls the Java method of the same name and passes along any string argument.
 */
using UnityEngine;

public class AdsHandler  
{
	static AdsHandler instance;
	public AndroidJavaObject obj;
	public int ShowAdCounter;
	
	/// <summary>
	/// The constructor is private, so Instance is the only way to get the object.
	/// </summary>
	AdsHandler()
	{}
	
	public static AdsHandler Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new AdsHandler();
			}
			return instance;
		}
	}
	
	public void loadAndroidNative()
	{
		if (obj == null)
		{
			obj = new AndroidJavaObject("com.plum.princess.toy.wash.AdsHandler");
		}
	}
	
	public void CheckInstalledApp(string package)
	{
		loadAndroidNative();
		obj.Call("CheckInstalledApp", package);
	}
	
	public void LogEventGoogleAnalytic(string name)
	{
		loadAndroidNative();
		obj.Call("LogEventGoogleAnalytic", name);
	}
	
	public void LogScreenGoogleAnalytic(string name)
	{
		loadAndroidNative();
		obj.Call("LogScreenGoogleAnalytic", name);
	}
	
	public void LoadPlumMoreFun()
	{
		loadAndroidNative();
		obj.Call("LoadPlumMoreFun");
	}
	
	public void ShowLeadboltAlert()
	{
		loadAndroidNative();
		obj.Call("ShowLeadboltAlert");
	}
	
	public void VisibleAdmob()
	{
		loadAndroidNative();
		obj.Call("VisibleAdmob");
	}
}
