/*
 * Static shortcuts that load the shared AdsHandler's Java object if needed, then call the Java
 * method of the same name on it.
 */
using UnityEngine;

public class AdsController  
{
	public static void ShowHeyzapManually()
	{
		AdsHandler.Instance.loadAndroidNative();
		AdsHandler.Instance.obj.Call("ShowHeyzapManually");
	}
	
	public static void ShowChartboostManually()
	{
		AdsHandler.Instance.loadAndroidNative();
		AdsHandler.Instance.obj.Call("ShowChartboostManually");
	}
	
	public static void ShowAdmobManullay()
	{
		AdsHandler.Instance.loadAndroidNative();
		AdsHandler.Instance.obj.Call("ShowAdmobManullay");
	}
}
