// Stand-in for the Jelly Sprites add-on: the soft body is not simulated, AddForce prints the force it is given.
using System;
using UnityEngine;

public class JellySprite : Component
{
	public void AddForce(Vector2 force) { Console.WriteLine("jelly: AddForce" + force); }
}
