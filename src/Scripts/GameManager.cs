/*
 * Holds gameplay state shared between scripts in one plain C# object reached through Instance,
 * which creates it on first use. The object is held in a static field rather than attached to a
 * scene, so its values live until the app ends. Most fields are public selection indices and flags
 * that other scripts read and write; for example, FSCMainScript uses isDialogVisible to block
 * capture.
 */
using UnityEngine;

public class GameManager  
{
	static GameManager instance;
	GameObject gameSound;
	public AndroidJavaObject admobADObj;
	public string s_DialogObjectName;
	public int i_SelectedMask =1;
	//For Png Sequencing -Dress Up
	public bool b_isStickerSelected;
	public GameObject buttonsStickers;
	public int i_SelectedSticker;
	
	
	//For Png Sequencing Bandage
	public int i_Selectedbandage =1;
	public bool b_isBandageSelected;
	public GameObject buttonsDressup;
	public GameObject buttonsBandage;
	public int i_SelectedBandage;	
	
	public int i_SelectedCloth = 1;
	public bool b_isDressSelected;
	public bool eat;
	
	//For the dress up
	public int i_selectedItem;
	public bool b_itemSelected;
	
	public int i_SceneNo =1;
		
	public int flavorSelected =1;
	public int moldSelected = 1;
	public int stickSelected = 1;
	public bool isAdsOnScreen1;
	public bool isAdsOnScreen2;
	public bool isStickerDialogClicked;
	public bool isTouchDown;
	public bool onceLaterPressed;
	public bool isDialogVisible;
	
	
	public int selectedTopping,selectedFun,selectedCandies,selectedAddon,selectedWallpaper;
	public bool handBrushDone;
	public bool b_IsDialogClicked;
	
	public bool adsChk;
	public bool adsChk2;
	
	/// <summary>
	/// Private, so Instance is the only way to get the object.
	/// </summary>
	GameManager()
	{}
	
	public static GameManager Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new GameManager();
			}
			return instance;
		}
	}
	
	/// <summary>
	/// Resets only handBrushDone; every other field keeps its value.
	/// </summary>
	public void loaddefaults()
	{
		handBrushDone = false;
	}

}
