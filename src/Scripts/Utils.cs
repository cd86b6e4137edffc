/*
 * Static helpers for screen scaling, tweening, sprite tinting and saved unlock state. The screen
 * helpers map a coordinate measured against a width of 480 or a height of 800 to the same fraction
 * of the real screen. The colour helpers turn a palette index into an RGB tint, and the unlock
 * helpers write false to PlayerPrefs lock keys through PlayerPrefsX.
 */
using UnityEngine;

public class Utils {
	/// <summary>
	/// Scales by Screen.width / 480; example: on a 1080-wide screen, 240 is 50 percent, giving 540
	/// pixels. percX does the same calculation.
	/// </summary>
	public static float getX(float valX) 
	{
		float screenPerFromXval = (valX/480) * 100;
		
		return (screenPerFromXval/100)*Screen.width;
	}
	/// <summary>
	/// The same as getX against a height of 800; example: 200 on a 1920-high screen is 25 percent,
	/// giving 480 pixels. percY matches it.
	/// </summary>
	public static float getY(float valY) 
	{
		float screenPerFromYval = (valY/800) * 100;
		
		return (screenPerFromYval/100)*Screen.height;
	}
	/**
	 * To handle the android back key.
	 * 
	 */
	public bool isBackKeyPressed(){
		// True only on the frame the key goes down, so a held key counts once.
		return Input.GetKeyDown(KeyCode.Escape);
	}
	
	/**
	 * 
	 * This is a custom method to set the x position based on the screen size. 
	 */
	public static float percX(float valX) 
	{
		float screenPerFromXval = (valX/480) * 100;
		
		return (screenPerFromXval/100)*Screen.width;
	}
	public static float percY(float valY) 
	{
		float screenPerFromYval = (valY/800) * 100;
		
		return (screenPerFromYval/100)*Screen.height;
	}
	
	/// <summary>
	/// The ping-pong loop scales to the given values and back forever, each leg taking pTime
	/// seconds.
	/// </summary>
	public static void ZoomInOutModifier(GameObject pGameObject, float pTime, float pScaleValueX, float pScaleValueY, float pScaleValueZ)
	{
		iTween.ScaleTo(pGameObject, iTween.Hash("x", pScaleValueX, "y", pScaleValueY, "z", pScaleValueZ, "time", pTime, "loopType", iTween.LoopType.pingPong));
	}
	/// <summary>
	/// Each index from 0 to 14 picks a fixed RGB triplet; any other index leaves the sprite's
	/// colour unchanged.
	/// </summary>
	public static void setSpriteColor(tk2dSprite sprite, int colorNum)
	{
		if(colorNum == 0)//orange
			changeSpriteColor(sprite, 238, 150, 37);
		else if(colorNum == 1)//green
			changeSpriteColor(sprite, 125, 143, 57);
		else if(colorNum == 2)//pink
			changeSpriteColor(sprite, 98, 36, 71);
		else if(colorNum == 3)
			changeSpriteColor(sprite, 189, 0, 6);
		else if(colorNum == 4)//dark red
			changeSpriteColor(sprite, 212, 41, 35);
		else if(colorNum == 5) //darkest Red
			changeSpriteColor(sprite, 174, 0, 0);
		else if(colorNum == 6) //yellowish green
			changeSpriteColor(sprite, 172, 208, 86);
		else if(colorNum == 7) //green
			changeSpriteColor(sprite, 125, 187, 70);
		else if(colorNum == 8)
			changeSpriteColor(sprite, 251, 230, 181);
		else if(colorNum == 9) //red
			changeSpriteColor(sprite, 227, 55, 36);
		else if(colorNum == 10) // orange
			changeSpriteColor(sprite, 235, 170, 45);
		else if(colorNum == 11) // orange
			changeSpriteColor(sprite, 252, 149, 31);
		else if(colorNum == 12) // red
			changeSpriteColor(sprite, 149, 37, 46);
		else if(colorNum == 13) // yellow
			changeSpriteColor(sprite, 255, 244, 134);
		else if(colorNum == 14) // red
			changeSpriteColor(sprite, 140, 48, 53);
	}
	/// <summary>
	/// Converts 0–255 channels to Unity's 0–1 range; example: 255, 150, 37 gives 1.0, about 0.59
	/// and about 0.15. Alpha stays at the three-argument Color default of 1.
	/// </summary>
	public static void changeSpriteColor(tk2dSprite sprite, float rValue, float gValue, float bValue)
	{
		sprite.color = new Color(rValue/255, gValue/255, bValue/255);
	}
	/// <summary>
	/// Writes false to every lock key handled by the six helpers below. Only fun items 6 to 10
	/// overlap with the keys LockInApps sets; its unlock keys are left unchanged.
	/// </summary>
	public static void unlockAll()
	{
		unlockFlavors();
		unlockMold();
		unlockSticks();
		unlockToppings();
		unlockCandies();
		unlockFun();
	}
	public static void unlockFlavors()
	{
		 PlayerPrefsX.SetBool("pfc_unlock_flavor",false);
		
	}
	public static void unlockMold()
	{
		 PlayerPrefsX.SetBool("pfc_unlock_candies_mold",false);
		
	}
	public static void unlockSticks()
	{
		 PlayerPrefsX.SetBool("pfc_unlock_sticks",false);
		
	}
	/// <summary>
	/// Only indices 10 to 15 are written; lower topping and candy keys are not touched here or in
	/// unlockCandies.
	/// </summary>
	public static void unlockToppings()
	{
		PlayerPrefsX.SetBool("CHECK_TOPPINGS_10_LOCKED",false);
		PlayerPrefsX.SetBool("CHECK_TOPPINGS_11_LOCKED",false);
		PlayerPrefsX.SetBool("CHECK_TOPPINGS_12_LOCKED",false);
		PlayerPrefsX.SetBool("CHECK_TOPPINGS_13_LOCKED",false);
		PlayerPrefsX.SetBool("CHECK_TOPPINGS_14_LOCKED",false);
		PlayerPrefsX.SetBool("CHECK_TOPPINGS_15_LOCKED",false);
	}
	public static void unlockCandies()
	{ 
		PlayerPrefsX.SetBool("CHECK_CANDIES_10_LOCKED",false);
		PlayerPrefsX.SetBool("CHECK_CANDIES_11_LOCKED",false);
		PlayerPrefsX.SetBool("CHECK_CANDIES_12_LOCKED",false);
		PlayerPrefsX.SetBool("CHECK_CANDIES_13_LOCKED",false);
		PlayerPrefsX.SetBool("CHECK_CANDIES_14_LOCKED",false);
		PlayerPrefsX.SetBool("CHECK_CANDIES_15_LOCKED",false);
	}
	
	public static void unlockFun()
	{
		PlayerPrefsX.SetBool("CHECK_FUN_6_LOCKED",false);
		PlayerPrefsX.SetBool("CHECK_FUN_7_LOCKED",false);
		PlayerPrefsX.SetBool("CHECK_FUN_8_LOCKED",false);
		PlayerPrefsX.SetBool("CHECK_FUN_9_LOCKED",false);
		PlayerPrefsX.SetBool("CHECK_FUN_10_LOCKED",false);
	}
}
