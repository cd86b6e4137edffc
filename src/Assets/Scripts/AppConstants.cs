/*
 * Holds string constants only: counters, unlock flags, dialog item names, store product
 * identifiers, event labels and numbered lock keys. Every member is const, so it is implicitly
 * static and is read as AppConstants.NAME without an instance. Wherever C# string equality
 * compares these values, the match is exact and case-sensitive.
 */
using UnityEngine;

public class AppConstants : MonoBehaviour {

	/// <summary>
	/// Names and values don't always line up. PAINKILLER_COUNT holds "count", and HORSE_UNLOCK
	/// keeps the capitals in "unlockHORSE", so any key built by hand must copy these exact strings.
	/// </summary>
	public const string ECG_COUNT = "ecg";
	public const string BOWIE_COUNT = "bowie";
	public const string PAINKILLER_COUNT = "count";
	public const string BLOOD_TEST_COUNT = "bloodtest";
	public const string DIALOG_ITEM_BANDAGE = "bandages";
	public const string LAST_SCENE_PLAY_COUNTER = "lastscene";
	public const string CAT_UNLOCK = "unlockcat";
	public const string HORSE_UNLOCK = "unlockHORSE";
	public const string LION_UNLOCK = "unlocklion";
	public const string RHINO_UNLOCK = "unlockrhino";
	
	/// <summary>
	/// Item category names; DIALOG_ITEM_BANDAGE above belongs to the same DIALOG_ITEM_ family.
	/// </summary>
	public const string DIALOG_ITEM_CANDIES = "candies";
	public const string DIALOG_ITEM_TOPPINGS = "toppings";
	public const string DIALOG_ITEM_FUN = "fun";
	public const string DIALOG_ITEM_ADDONS = "addons";
	public const string DIALOG_ITEM_WALLPAPERS = "wallpaper";
	public const string DIALOG_ITEM_CLOTH = "clothes";
	public const string DIALOG_ITEM_MASK = "mask";
	
	/// <summary>
	/// Identifiers for dialogs and the two character slots. The string value is what gets matched,
	/// not the constant name.
	/// </summary>
	public const string RATING_DIALOG = "rating_dialog";
	public const string FINAL_SCENEDIALOG = "final_SceneDialog";
	public const string FB_FIRST_CHARACTER = "fb_first_character";
	public const string FB_SECOND_CHARACTER = "fb_seconed_character";
	
	public const string KEY = "YOUR_GOOGLE_PLAY_LICENSE_KEY";
	
	public const string IS_FIRST_TIME = "isFirstTime";
	/// <summary>
	/// The leading space and the \n escape are part of the value. The text starts with a space and
	/// breaks onto a second line before the store link.
	/// </summary>
	public const string FACEBOOK_TEXT = " Help the princess wash her toys and clean up her room. Download this exciting Princess Toy Wash game for free now and Enjoy!!\nhttps://play.google.com/store/apps/details?id=com.plum.princess.toy.wash";
	/// <summary>
	/// Two families of product identifiers, told apart by their prefixes. Because the prefixes
	/// differ, an identifier from one set never equals one from the other.
	/// </summary>
	public const string STORE_UNLOCK_ALL = "apf_unlock_all";
	public const string STORE_UNLOCK_IGLOO = "apf_unlock_igloo";
	public const string STORE_UNLOCK_BEAR = "apf_unlock_bear";

	public const string STORE_UNLOCK_BUY_ALL = "pfc_unlock_all";
	public const string STORE_UNLOCK_BUY_CANDIES_MOLD = "pfc_unlock_candies_mold";
	public const string STORE_UNLOCK_BUY_CANDIES = "pfc_unlock_candies";
	public const string STORE_UNLOCK_BUY_FLAVOR = "pfc_unlock_flavor";
	public const string STORE_UNLOCK_BUY_FUN = "pfc_unlock_fun";
	public const string STORE_UNLOCK_BUY_STICKS = "pfc_unlock_sticks";
	public const string STORE_UNLOCK_BUY_TOPPINGS = "pfc_unlock_toppings";
	
	/// <summary>
	/// Human-readable labels containing spaces and capitals. They match only when spaces and case
	/// agree exactly.
	/// </summary>
	public const string FLURRY_STORE = "Store";
	public const string FLURRY_UNLOCK_ALL = "All Unlock";
	public const string FLURRY_UNLOCK_IGLOO = "Unlock Igloo";
	public const string FLURRY_UNLOCK_BEAR = "Unlock Bear";
	public const string FLURRY_UNLOCK_STICKERS = "Unlock Stickers";
	public const string FLURRY_UNLOCK_BANDAGES = "Unlock Bandages";
	public const string FLURRY_MOREFUN = "MoreFun";
	public const string FLURRY_CAPTURE = "Capture";
	public const string FLURRY_REPLAY = "Replay";
	public const string FLURRY_FACEBOOK = "facebook";
	public const string FLURRY_FACEBOOK_PAGE_LIKE = "Zalvozo Page Like";
	public const string FLURRY_HOME = "home";
	public const string FLURRY_PALETTE = "pallete";
	public const string FLURRY_RESET = "Reset";
	public const string FACEBOOK_DIALOG = "facebook_dialog";
	public const string TOY_UNLOCK = "toy_unlock";

	/// <summary>
	/// Each lock group pairs a prefix with fifteen numbered keys, 1 to 15. The prefix plus the
	/// number plus "_LOCKED" rebuilds a numbered key: "CHECK_TOPPINGS_" + 3 + "_LOCKED" gives
	/// "CHECK_TOPPINGS_3_LOCKED", equal to CHECK_TOPPINGS_3_LOCKED.
	/// </summary>
	public const string CHECK_TOPPINGS_LOCKED = "CHECK_TOPPINGS_";
	public const string CHECK_TOPPINGS_1_LOCKED = "CHECK_TOPPINGS_1_LOCKED";
	public const string CHECK_TOPPINGS_2_LOCKED = "CHECK_TOPPINGS_2_LOCKED";
	public const string CHECK_TOPPINGS_3_LOCKED = "CHECK_TOPPINGS_3_LOCKED";
	public const string CHECK_TOPPINGS_4_LOCKED = "CHECK_TOPPINGS_4_LOCKED";
	public const string CHECK_TOPPINGS_5_LOCKED = "CHECK_TOPPINGS_5_LOCKED";
	public const string CHECK_TOPPINGS_6_LOCKED = "CHECK_TOPPINGS_6_LOCKED";
	public const string CHECK_TOPPINGS_7_LOCKED = "CHECK_TOPPINGS_7_LOCKED";
	public const string CHECK_TOPPINGS_8_LOCKED = "CHECK_TOPPINGS_8_LOCKED";
	public const string CHECK_TOPPINGS_9_LOCKED = "CHECK_TOPPINGS_9_LOCKED";
	public const string CHECK_TOPPINGS_10_LOCKED = "CHECK_TOPPINGS_10_LOCKED";
	public const string CHECK_TOPPINGS_11_LOCKED = "CHECK_TOPPINGS_11_LOCKED";
	public const string CHECK_TOPPINGS_12_LOCKED = "CHECK_TOPPINGS_12_LOCKED";
	public const string CHECK_TOPPINGS_13_LOCKED = "CHECK_TOPPINGS_13_LOCKED";
	public const string CHECK_TOPPINGS_14_LOCKED = "CHECK_TOPPINGS_14_LOCKED";
	public const string CHECK_TOPPINGS_15_LOCKED = "CHECK_TOPPINGS_15_LOCKED";

	/// <summary>
	/// Same prefix scheme as the toppings: "CHECK_CANDIES_" + 15 + "_LOCKED" equals
	/// CHECK_CANDIES_15_LOCKED, the last key of the group.
	/// </summary>
	public const string CHECK_CANDIES_LOCKED = "CHECK_CANDIES_";
	public const string CHECK_CANDIES_1_LOCKED = "CHECK_CANDIES_1_LOCKED";
	public const string CHECK_CANDIES_2_LOCKED = "CHECK_CANDIES_2_LOCKED";
	public const string CHECK_CANDIES_3_LOCKED = "CHECK_CANDIES_3_LOCKED";
	public const string CHECK_CANDIES_4_LOCKED = "CHECK_CANDIES_4_LOCKED";
	public const string CHECK_CANDIES_5_LOCKED = "CHECK_CANDIES_5_LOCKED";
	public const string CHECK_CANDIES_6_LOCKED = "CHECK_CANDIES_6_LOCKED";
	public const string CHECK_CANDIES_7_LOCKED = "CHECK_CANDIES_7_LOCKED";
	public const string CHECK_CANDIES_8_LOCKED = "CHECK_CANDIES_8_LOCKED";
	public const string CHECK_CANDIES_9_LOCKED = "CHECK_CANDIES_9_LOCKED";
	public const string CHECK_CANDIES_10_LOCKED = "CHECK_CANDIES_10_LOCKED";
	public const string CHECK_CANDIES_11_LOCKED = "CHECK_CANDIES_11_LOCKED";
	public const string CHECK_CANDIES_12_LOCKED = "CHECK_CANDIES_12_LOCKED";
	public const string CHECK_CANDIES_13_LOCKED = "CHECK_CANDIES_13_LOCKED";
	public const string CHECK_CANDIES_14_LOCKED = "CHECK_CANDIES_14_LOCKED";
	public const string CHECK_CANDIES_15_LOCKED = "CHECK_CANDIES_15_LOCKED";

	/// <summary>
	/// Same scheme for the fun group. A number of 0 or 16 would build a key that matches none of
	/// these constants.
	/// </summary>
	public const string CHECK_FUN_LOCKED = "CHECK_FUN_";
	public const string CHECK_FUN_1_LOCKED = "CHECK_FUN_1_LOCKED";
	public const string CHECK_FUN_2_LOCKED = "CHECK_FUN_2_LOCKED";
	public const string CHECK_FUN_3_LOCKED = "CHECK_FUN_3_LOCKED";
	public const string CHECK_FUN_4_LOCKED = "CHECK_FUN_4_LOCKED";
	public const string CHECK_FUN_5_LOCKED = "CHECK_FUN_5_LOCKED";
	public const string CHECK_FUN_6_LOCKED = "CHECK_FUN_6_LOCKED";
	public const string CHECK_FUN_7_LOCKED = "CHECK_FUN_7_LOCKED";
	public const string CHECK_FUN_8_LOCKED = "CHECK_FUN_8_LOCKED";
	public const string CHECK_FUN_9_LOCKED = "CHECK_FUN_9_LOCKED";
	public const string CHECK_FUN_10_LOCKED = "CHECK_FUN_10_LOCKED";
	public const string CHECK_FUN_11_LOCKED = "CHECK_FUN_11_LOCKED";
	public const string CHECK_FUN_12_LOCKED = "CHECK_FUN_12_LOCKED";
	public const string CHECK_FUN_13_LOCKED = "CHECK_FUN_13_LOCKED";
	public const string CHECK_FUN_14_LOCKED = "CHECK_FUN_14_LOCKED";
	public const string CHECK_FUN_15_LOCKED = "CHECK_FUN_15_LOCKED";
}
