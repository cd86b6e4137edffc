/*
 * Drives the room-cleaning level, level 5: tapping slides the toolbar in and out, and the mop,
 * duster and sponge clean their spots. The level moves to level 6 only once every spot is fully
 * cleaned. Clean drags a tool across a row of spots one unit apart in x.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

public class RoomCleaningTests : Game
{
	static void Clean(string tool, int spots, float x, float y)
	{
		// Spot i is at x + i, starting from 1, so the mop seeded at -6 covers x = -5 to 5.
		for (int i = 1; i <= spots; i++) Play(string.Format(CultureInfo.InvariantCulture, "drag {0} {1} {2} 110", tool, x + i, y));
	}

	[Fact]
	public void TapsSlideTheToolbarInAndOutButNotWhileAToolIsHeld()
	{
		Player.Start(5);
		Play("send RoomCleaningScene onTap", "wait 0.5");
		Assert.Equal(-3.41f, At("toolBar").x, 2);
		Assert.Equal(0.07f, At("toolBox").x, 2);
		// While a touch is held, a tap leaves the toolbar where it is.
		GameManager.Instance.isTouchDown = true;
		Play("send RoomCleaningScene onTap", "wait 0.5");
		Assert.Equal(-3.41f, At("toolBar").x, 2);
		GameManager.Instance.isTouchDown = false;
		Play("send RoomCleaningScene onTap", "wait 0.5");
		Assert.Equal(-4.27f, At("toolBar").x, 2);
	}

	[Fact]
	public void MopDusterAndSpongeCleanSeventeenSpots()
	{
		Player.Start(5);
		Clean("mopeTool", 11, -6f, -1.5f);
		Clean("duster", 5, -3f, 1.5f);
		Assert.True(Find("dusterObj5").GetComponent<tk2dSprite>().color.a < 0f);
		Assert.Equal(Vector3.zero, At("duster"));
		// With the sponge spot still dirty the level stays at 5.
		Assert.Equal(5, Application.loadedLevel);
		Clean("spoung", 1, 2f, 0.5f);
		Play("wait 6.1");
		Assert.Equal(6, Application.loadedLevel);
	}

	[Fact]
	public void ASpotLeftPartCleanedIsNotCounted()
	{
		Player.Start(5);
		Play("drag spoung 3 0.5 50");
		// A drag with 50 leaves the sponge spot at half alpha. The half-cleaned spot keeps the
		// level at 5 until a second drag finishes it.
		Assert.Equal(0.5f, Find("spoungObj1").GetComponent<tk2dSprite>().color.a, 2);
		Clean("mopeTool", 11, -6f, -1.5f);
		Clean("duster", 5, -3f, 1.5f);
		Play("wait 6.1");
		Assert.Equal(5, Application.loadedLevel);
		Play("drag spoung 3 0.5 60", "wait 6.1");
		Assert.Equal(6, Application.loadedLevel);
	}
}
