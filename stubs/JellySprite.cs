// Stand-in for the Jelly Sprites add-on: AddForce prints the force.
using System;
using UnityEngine;

public class JellySprite : Component
{
	public void AddForce(Vector2 force) { Console.WriteLine("jelly: AddForce" + force); }
}
