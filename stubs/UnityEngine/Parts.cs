// Stand-in for the engine's parts that the scripts touch; nothing is drawn or heard.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioSource : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class Renderer : Component
	{
		public int sortingOrder;
	}

	public class MeshRenderer : Renderer { }

	public class BoxCollider : Component { }

	public class Sprite : Object { }

	public enum TextureFormat { RGB24 }

	public class Texture2D : Object
	{
		readonly int width, height;

		public Texture2D(int width, int height, TextureFormat format, bool mipmap) { this.width = width; this.height = height; }

		/// <summary>
		/// ReadPixels copies nothing, so the encoded PNG stays blank, unlike Unity, which reads the
		/// screen.
		/// </summary>
		public void ReadPixels(Rect source, int destX, int destY) { }
		public void Apply() { }

		public byte[] EncodeToPNG() { return BigGustave.PngBuilder.Create(width, height, false).Save(); }
	}

	public class WWW
	{
		public static string EscapeURL(string s) { return System.Net.WebUtility.UrlEncode(s); }
	}

	public class WWWForm
	{
		internal readonly Dictionary<string, string> fields = new Dictionary<string, string>();
		internal readonly Dictionary<string, byte[]> files = new Dictionary<string, byte[]>();

		public void AddField(string fieldName, string value) { fields[fieldName] = value; }
		public void AddBinaryData(string fieldName, byte[] contents, string fileName) { files[fieldName] = contents; }
	}

	public class AndroidJavaObject
	{
		public AndroidJavaObject(string className, params object[] args) { }

		public void Call(string methodName, params object[] args)
		{
			// Call only prints the method name and arguments, unlike Unity, which calls into the
			// Java object.
			Console.WriteLine("android: " + methodName + "(" + string.Join(", ", args) + ")");
		}
	}
}
