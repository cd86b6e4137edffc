/*
 * Checks that Escape in level 3, 4 or 5 loads the level one lower.
 */
using UnityEngine;
using Xunit;

public class BackKeyTests : Game
{
	[Theory]
	[InlineData(3, 2)]
	[InlineData(4, 3)]
	[InlineData(5, 4)]
	public void BackKeyReturnsToTheLevelBefore(int level, int before)
	{
		Player.Start(level);
		Play("key Escape 3", "wait 0.1");
		Assert.Equal(before, Application.loadedLevel);
	}
}
