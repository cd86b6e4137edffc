using UnityEngine;

public class footballEffect : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		gameObject.transform.Rotate(new Vector3(0,0,5f));
		iTween.RotateTo(gameObject,iTween.Hash("z",-15000f,"speed",750f,"easeType",iTween.EaseType.linear));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
