/*
 * Plays level 4 and checks two things: a toy dropped on the wrong rack slot returns, and the next
 * level loads only once every toy, an unlocked one too, is in the basket.
 */
using UnityEngine;
using Xunit;

public class DryingTests : Game
{
	static void IntoBasket(params int[] toys)
	{
		foreach (int toy in toys) Play("drag rToy" + toy + " -2.5 -0.8");
		Play("wait 8");
	}

	[Fact]
	public void ToysHangDryAndGoToTheBasketButAToyOnAnotherSlotGoesBack()
	{
		Player.Start(4);
		// Slot 4's middle is (-0.5, 1.5), so toy 1 lands on the wrong slot and goes back to the
		// origin.
		Play("drag btoyy1 -0.5 1.5");
		Assert.Equal(Vector3.zero, At("btoyy1"));
		Assert.Equal("1", Find("btoyy1").tag);
		ToSlots("btoyy", 1, 4, 5, 6);
		Play("wait 0.1");
		Assert.False(Find("btoyy1").activeSelf);
		Assert.Equal(1f, Find("rToy1").GetComponent<tk2dSprite>().color.a);
		Play("wait 8.5");
		Assert.Equal(1f, Find("waterEffect6").GetComponent<tk2dSprite>().color.a);
		IntoBasket(1, 4, 5, 6);
		Assert.Equal(5, Application.loadedLevel);
	}

	[Fact]
	public void AnUnlockedToyMustBeDriedToo()
	{
		PlayerPrefsX.SetBool("unlockcat", false);
		Player.Start(4);
		ToSlots("btoyy", 1, 2, 4, 5, 6);
		Play("wait 8.5");
		IntoBasket(1, 4, 5, 6);
		Assert.Equal(4, Application.loadedLevel);
		IntoBasket(2);
		Assert.Equal(5, Application.loadedLevel);
	}
}
