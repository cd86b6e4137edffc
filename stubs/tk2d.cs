// Stand-in for the 2D Toolkit add-on: its parts keep what the scripts set; nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

public class tk2dSprite : Component
{
	public Color color = new Color(1f, 1f, 1f, 1f);
	public Vector3 scale = Vector3.one;
	public bool FlipX, FlipY;
	public int spriteId;

	public tk2dSpriteCollectionData Collection { get { return tk2dSpriteCollectionData.shared; } }

	/// <summary>
	/// GetBounds always reports a 1 by 1 box at the origin, whatever the sprite, unlike 2D Toolkit.
	/// </summary>
	public Bounds GetBounds() { return new Bounds(Vector3.zero, new Vector3(1f, 1f, 0f)); }

	public void SetSprite(int newSpriteId) { spriteId = newSpriteId; }
}

public class tk2dSpriteCollectionData
{
	internal static readonly tk2dSpriteCollectionData shared = new tk2dSpriteCollectionData();
	readonly List<string> names = new List<string>();

	public int GetSpriteIdByName(string name)
	{
		if (!names.Contains(name)) names.Add(name);
		return names.IndexOf(name) + 1;
	}
}

public class tk2dSpriteAnimator : Component
{
	public void Play() { }
	public void Play(string name) { }
	public void Stop() { }
	public void StopAndResetFrame() { }
}

public class tk2dTextMesh : Component
{
	public string text = "";
}
