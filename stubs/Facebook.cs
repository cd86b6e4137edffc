// Stand-in for the Facebook SDK: sign-in succeeds, and API prints what would be posted.
using System;
using UnityEngine;

namespace Facebook
{
	public delegate void InitDelegate();
	public delegate void HideUnityDelegate(bool isUnityShown);
	public delegate void FacebookDelegate(FBResult result);

	public enum HttpMethod { GET, POST }

	public class FBResult
	{
		public string Error { get; internal set; }
		public string Text { get; internal set; }
	}

	public static class FB
	{
		static int posts;

		public static bool IsLoggedIn { get; private set; }

		public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity)
		{
			Console.WriteLine("facebook: Init");
			onInitComplete();
		}

		public static void Login(string scope, FacebookDelegate callback)
		{
			Console.WriteLine("facebook: Login " + scope);
			// Login always succeeds at once with an empty result, unlike the Facebook SDK, where
			// the user may cancel.
			IsLoggedIn = true;
			callback(new FBResult());
		}

		public static void API(string query, HttpMethod method, FacebookDelegate callback, WWWForm formData)
		{
			Console.WriteLine("facebook: " + method + " " + query);
			foreach (var field in formData.fields) Console.WriteLine("facebook:   " + field.Key + " = " + field.Value);
			foreach (var file in formData.files) Console.WriteLine("facebook:   " + file.Key + " = " + file.Value.Length + " bytes");
			callback(new FBResult { Text = "{\"id\":\"" + ++posts + "\"}" });
		}

		public static void Logout()
		{
			Console.WriteLine("facebook: Logout");
			IsLoggedIn = false;
		}
	}
}
