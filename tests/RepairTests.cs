/*
 * Plays the repair level, level 2: toys are brushed, sewn with the magnifying glass and needle,
 * and dropped into the basket, and the level then moves to level 3. The helpers turn toy numbers
 * and positions into drag commands. The unlock test shows that clearing the unlock flags adds dust
 * spots and a second sewing spot before the bunny can be repaired.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

public class RepairTests : Game
{
	static void Brush(params int[] toys)
	{
		// Toy n maps to x = n - 4.5, so toys 1 to 8 sit from -3.5 to 3.5 on the row at y = -2.2.
		// The invariant culture keeps the decimal separator a dot.
		foreach (int toy in toys) Play(string.Format(CultureInfo.InvariantCulture, "drag toyBrush {0} -2.2 110", toy - 4.5f));
	}

	static void Sew(string at)
	{
		// The glass is dropped on the spot before the needle, and the 11-second wait lets the
		// stitching finish.
		Play("drag toyMagnifyngGlass " + at, "drag toyNeedle " + at, "wait 11");
	}

	static bool GlassTakesTheBunny()
	{
		Play("drag toyMagnifyngGlass -1.85 -0.45");
		return Find("bunnySew").activeSelf;
	}

	[Fact]
	public void ToysAreBrushedSewnAndPutInTheBasket()
	{
		Player.Start(2);
		Play("wait 2");
		Brush(1, 4, 5, 6);
		Assert.Equal(4, Printed.Split("log: wash cloth").Length - 1);
		Play("drag toyMagnifyngGlass 3 3");
		// A glass dropped away from any target goes back to its start position.
		Assert.Equal(Vector3.zero, At("toyMagnifyngGlass"));
		Sew("-1.85 -0.45");
		tk2dSprite bunny = Find("bunnySew").GetComponent<tk2dSprite>();
		Assert.Equal(bunny.Collection.GetSpriteIdByName("bunny_repair4"), bunny.spriteId);
		Assert.Equal(1f, Find("bunnyStitch4").GetComponent<tk2dSprite>().color.a);
		Assert.True(Find("toyMagnifyngGlass").activeSelf);
		Sew("0.6 -1.2");
		Play("wait 1", "drag toy1 0 3");
		// A toy dropped off target returns to its slot; for toy1 that is x = -3.5, y = -2.2,
		// matching the Brush mapping.
		Assert.Equal(new Vector3(-3.5f, -2.2f, 0f), At("toy1"));
		foreach (string toy in new[] { "toy1", "toy4", "toy5", "toy6" }) Play("drag " + toy + " 2.9 -1.2");
		Play("wait 1.2");
		Assert.False(Find("toy6").activeSelf);
		Play("wait 6.5");
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void SpotsEightAndNineFadeUnderTheBrushTip()
	{
		Player.Start(2);
		Play("add brush DragAlphaDECMultiHalf rectSpr=tip spr8=dust8 spr9=dust9 decreasingVal=0.1", "drag brush 3 3 5");
		Assert.Equal(0.5f, Find("dust8").GetComponent<tk2dSprite>().color.a, 2);
		Assert.Equal(0.5f, Find("dust9").GetComponent<tk2dSprite>().color.a, 2);
	}

	[Fact]
	public void UnlockedToysBringMoreDustADoorAndASewing()
	{
		foreach (string toy in new[] { "unlockcat", "unlockHORSE", "unlocklion", "unlockrhino" }) PlayerPrefsX.SetBool(toy, false);
		Player.Start(2);
		Play("wait 2.1");
		Assert.False(Find("door2").activeSelf);
		Brush(1, 4, 5, 6);
		// While the extra toys still have dust the glass does not take the bunny. Once all eight
		// toys are brushed, nine wash logs are counted and the glass takes it.
		Assert.False(GlassTakesTheBunny());
		Brush(2, 3, 7, 8);
		Assert.Equal(9, Printed.Split("log: wash cloth").Length - 1);
		Assert.True(GlassTakesTheBunny());
		Play("drag toyNeedle -1.85 -0.45", "wait 11");
		Sew("0.6 -1.2");
		Play("wait 1", "drag toy1 2.9 -1.2");
		// After the second sewing the toy is still refused by the basket; it goes in only after
		// the third spot at 3.3, -0.2 is sewn.
		Assert.True(Find("toy1").activeSelf);
		Sew("3.3 -0.2");
		Play("wait 1", "drag toy1 2.9 -1.2", "wait 1.2");
		Assert.False(Find("toy1").activeSelf);
	}
}
