/*
 * Checks the shelf level, level 6: a toy dropped in its slot fades in on the shelf with stars. The
 * level moves to 7 only after every toy present, including an unlocked one, is placed.
 */
using UnityEngine;
using Xunit;

public class ToySetUpTests : Game
{
	static void Shelve(params int[] toys)
	{
		ToSlots("bbtoy", toys);
		// The 5.6-second wait lets the placement effects finish before the next check.
		Play("wait 5.6");
	}

	[Fact]
	public void ToysTakeTheirPlacesOnTheShelf()
	{
		Player.Start(6);
		Play("drag bbtoy1 -0.5 1.5");
		Assert.True(Find("bbtoy1").activeSelf);
		Assert.Equal(0f, Find("toy1").GetComponent<tk2dSprite>().color.a);
		Shelve(1);
		Assert.False(Find("bbtoy1").activeSelf);
		Assert.Equal(1f, Find("toy1").GetComponent<tk2dSprite>().color.a);
		Assert.True(Find("stars").particleSystem.isPlaying);
		Shelve(4, 5, 6);
		Assert.Equal(7, Application.loadedLevel);
	}

	[Fact]
	public void AnUnlockedToyMustBeShelvedToo()
	{
		PlayerPrefsX.SetBool("unlockcat", false);
		Player.Start(6);
		Shelve(1, 4, 5, 6);
		Assert.Equal(6, Application.loadedLevel);
		Shelve(2);
		Assert.Equal(7, Application.loadedLevel);
	}
}
