/*
 * Handles the rating dialog buttons. SendEmail and rateUs each set
 * GameManager.Instance.onceLaterPressed, slide this object to x -6 over half a second, and open an
 * external link: the mail composer with a subject, or the store page. rateUs also saves the
 * current time under "RatingDate". destroyDialog sets the same flag and destroys the object named
 * RatingDialog.
 */
using UnityEngine;

public class Rating : MonoBehaviour {
		private GameObject rateUsDialog;
		void Start () {
				rateUsDialog = GameObject.Find("RatingDialog");
		}

		void Update () {
				
		}

		public void SendEmail ()
		{

				GameManager.Instance.onceLaterPressed = true;
				iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-6, gameObject.transform.position.y, 0), "easeType", iTween.EaseType.easeOutQuad, "time", .5f, "oncompletetarget", gameObject));
				string email = "feedback@studio.example";
				string subject = MyEscapeURL("Feeback");
				string body = MyEscapeURL("");
				Application.OpenURL("mailto:" + email + "?subject=" + subject + "&body=" + body);
		}

		string MyEscapeURL (string url)
		{
				return WWW.EscapeURL(url).Replace("+", "%20");
		}

		public void rateUs ()
		{
				GameManager.Instance.onceLaterPressed = true;
				iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-6, gameObject.transform.position.y, 0), "easeType", iTween.EaseType.easeOutQuad, "time", .5f, "oncompletetarget", gameObject));
				// DateTime.ToString() uses the current culture's format, so the stored text
				// differs between device locales.
				PlayerPrefs.SetString("RatingDate",System.DateTime.Now.ToString());
				Application.OpenURL ("https://play.google.com/store/apps/details?id=com.plum.princess.toy.wash");
		}

		public void destroyDialog ()
		{
				GameManager.Instance.onceLaterPressed = true;
				Destroy(GameObject.Find("RatingDialog"));
		}
}
