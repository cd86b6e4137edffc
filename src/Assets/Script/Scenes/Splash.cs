using UnityEngine;
using System.Collections;

public class Splash : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Counts launches under "rating_dialog", defaulting to 0, so the first run stores 1.
		int dialogKey = PlayerPrefs.GetInt("rating_dialog", 0);
		dialogKey++;
		PlayerPrefs.SetInt("rating_dialog", dialogKey);

		// Sorting order 4 draws the heart particles over lower-ordered renderers.
		GameObject.Find("heart").particleSystem.renderer.sortingOrder = 4;
		GameObject.Find("heart1").particleSystem.renderer.sortingOrder = 4;

		StartCoroutine(postMainMenu());
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator postMainMenu(){
		// After six seconds, loads build scene index 1.
		yield return new WaitForSeconds (6f);

		Application.LoadLevel(1);

	}
}
