// Stand-in for the engine's parts that the scripts touch: sound, particles, renderers, colliders, textures,
// web forms and the Android bridge. Nothing is drawn or heard: each part keeps the state the scripts set.
using System;
using System.IO;
using System.IO.Compression;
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

		public void ReadPixels(Rect source, int destX, int destY) { }
		public void Apply() { }

		public byte[] EncodeToPNG()
		{
			MemoryStream rows = new MemoryStream();
			using (ZLibStream zip = new ZLibStream(rows, CompressionLevel.Optimal, true))
				for (int y = 0; y < height; y++) zip.Write(new byte[1 + width * 3]);
			MemoryStream png = new MemoryStream();
			png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
			Chunk(png, "IHDR", Concat(BigEndian(width), BigEndian(height), new byte[] { 8, 2, 0, 0, 0 }));
			Chunk(png, "IDAT", rows.ToArray());
			Chunk(png, "IEND", new byte[0]);
			return png.ToArray();
		}

		static void Chunk(Stream png, string type, byte[] data)
		{
			byte[] typed = Concat(System.Text.Encoding.ASCII.GetBytes(type), data);
			png.Write(BigEndian(data.Length));
			png.Write(typed);
			png.Write(BigEndian((int)Crc(typed)));
		}

		static uint Crc(byte[] data)
		{
			uint crc = 0xFFFFFFFF;
			foreach (byte b in data)
			{
				crc ^= b;
				for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
			}
			return ~crc;
		}

		static byte[] BigEndian(int value) { return new byte[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value }; }

		static byte[] Concat(params byte[][] parts)
		{
			List<byte> all = new List<byte>();
			foreach (byte[] part in parts) all.AddRange(part);
			return all.ToArray();
		}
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
			Console.WriteLine("android: " + methodName + "(" + string.Join(", ", args) + ")");
		}
	}
}
