/*
 * On the first run, when the isFirstTime key is missing or false, stores the initial lock state.
 * It sets the four unlock keys true, unlocks fun items 1 to 5 and locks 6 to 10. Later runs find
 * isFirstTime true and leave these keys alone, so anything changed since then is kept.
 */
using UnityEngine;

public class LockInApps : MonoBehaviour {

	// Use this for initialization
	void Start () {

		if(PlayerPrefsX.GetBool("isFirstTime", false) == false)
		{
			
			PlayerPrefsX.SetBool("isFirstTime",true);
			PlayerPrefsX.SetBool("unlockcat",true);
			PlayerPrefsX.SetBool("unlockHORSE",true);
			PlayerPrefsX.SetBool("unlocklion",true);
			PlayerPrefsX.SetBool("unlockrhino",true);
			PlayerPrefsX.SetBool("CHECK_FUN_1_LOCKED",false);
			PlayerPrefsX.SetBool("CHECK_FUN_2_LOCKED",false);
			PlayerPrefsX.SetBool("CHECK_FUN_3_LOCKED",false);
			PlayerPrefsX.SetBool("CHECK_FUN_4_LOCKED",false);
			PlayerPrefsX.SetBool("CHECK_FUN_5_LOCKED",false);
			PlayerPrefsX.SetBool("CHECK_FUN_6_LOCKED",true);
			PlayerPrefsX.SetBool("CHECK_FUN_7_LOCKED",true);
			PlayerPrefsX.SetBool("CHECK_FUN_8_LOCKED",true);
			PlayerPrefsX.SetBool("CHECK_FUN_9_LOCKED",true);
			PlayerPrefsX.SetBool("CHECK_FUN_10_LOCKED",true);
		}
	}
}
