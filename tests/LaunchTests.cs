/*
 * Starts the launch scene at level 0, waits out the six-second splash, and checks the first-run
 * preferences and the move to level 1. It then restarts with saved data.
 */
using UnityEngine;
using Xunit;

public class LaunchTests : Game
{
	[Fact]
	public void SplashCountsTheLaunchSetsFirstRunValuesOnceAndOpensTheMenu()
	{
		Player.Start(0);
		Play("wait 6.1");
		Assert.Equal(1, PlayerPrefs.GetInt("rating_dialog"));
		Assert.True(PlayerPrefsX.GetBool("isFirstTime"));
		Assert.True(PlayerPrefsX.GetBool("unlockcat") && PlayerPrefsX.GetBool("unlockHORSE") && PlayerPrefsX.GetBool("unlocklion") && PlayerPrefsX.GetBool("unlockrhino"));
		Assert.False(PlayerPrefsX.GetBool("CHECK_FUN_5_LOCKED", true));
		Assert.True(PlayerPrefsX.GetBool("CHECK_FUN_6_LOCKED", false));
		Assert.Equal(1, Application.loadedLevel);
		Assert.Contains("android: ShowHeyzapManually()", Printed);

		// One unlock flag is cleared before the restart. The second launch raises the count to 2
		// but leaves the flag false, so the first-run values are written only once.
		PlayerPrefsX.SetBool("unlockcat", false);
		Player.Open(data);
		Player.Start(0);
		Play("wait 0.1");
		Assert.Equal(2, PlayerPrefs.GetInt("rating_dialog"));
		Assert.False(PlayerPrefsX.GetBool("unlockcat", true));
	}
}
