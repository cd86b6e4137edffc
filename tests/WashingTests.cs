/*
 * Covers the washing level, level 3: toys go into the machine, the soap is dragged in, and after
 * the wash the door opens so the toys can go to the basket, which leads to level 4. With an
 * unlocked toy present, the soap drag reaches a different box tag only after that toy is in as
 * well.
 */
using UnityEngine;
using Xunit;

public class WashingTests : Game
{
	static void IntoMachine(params int[] toys)
	{
		foreach (int toy in toys) Play("drag btoy" + toy + " 0.8 -0.5");
		Play("wait 1");
	}

	[Fact]
	public void ToysAreWashedAndPutInTheBasket()
	{
		Player.Start(3);
		Play("wait 4.1");
		IntoMachine(1, 4, 5, 6);
		Assert.False(Find("btoy1").activeSelf);
		Assert.Equal(1f, Find("mtoy1").GetComponent<tk2dSprite>().color.a);
		Play("drag surfBox 0 0.7", "wait 1.5");
		Assert.True(Find("surf1").particleSystem.isPlaying);
		Play("wait 9.5");
		Assert.Equal(1f, Find("machineDoorOpen").GetComponent<tk2dSprite>().color.a);
		Play("drag mtoy1 3 3");
		// A toy dropped off target returns to its start position.
		Assert.Equal(Vector3.zero, At("mtoy1"));
		foreach (int toy in new[] { 1, 4, 5, 6 }) Play("drag mtoy" + toy + " -2.7 -1.5");
		Play("wait 3.6");
		Assert.Equal(4, Application.loadedLevel);
	}

	[Fact]
	public void AnUnlockedToyMustGoInBeforeTheSoap()
	{
		PlayerPrefsX.SetBool("unlockcat", false);
		Player.Start(3);
		Play("wait 4.1");
		IntoMachine(1, 4, 5, 6);
		Play("drag surfBox 0 0.7");
		Assert.Equal("1", Find("surfBox").tag);
		IntoMachine(2);
		Play("drag surfBox 0 0.7");
		// The box tag stays "1" while the unlocked toy is outside and reads "2" once it has been
		// put in.
		Assert.Equal("2", Find("surfBox").tag);
	}
}
