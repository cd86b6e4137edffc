/*
 * Plays the final level 7 after setting the saved play and share counts. It then checks the round
 * counter, the unlocks that plays and shares earn, the share dialog, Facebook posting and
 * screenshot saving, all judged from what the stubs print.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class FinalTests : Game
{
	void End(int plays, int shares)
	{
		PlayerPrefs.SetInt("lastscene", plays);
		PlayerPrefs.SetInt("facebook_dialog", shares);
		GameManager.Instance.isDialogVisible = false;
		Player.Start(7);
		Play("wait 0.6");
	}

	[Fact]
	public void TheRoundCountsHidesUnlockedPicturesNodsAndAsksForAnAd()
	{
		foreach (string toy in new[] { "unlockcat", "unlockHORSE", "unlocklion", "unlockrhino" }) PlayerPrefsX.SetBool(toy, false);
		End(0, 0);
		// A play count of 0 becomes 1, so reaching level 7 counts one more play.
		Assert.Equal(1, PlayerPrefs.GetInt("lastscene"));
		foreach (string picture in new[] { "toy2", "toy3", "toy7", "toy8", "door2" }) Assert.False(Find(picture).activeSelf);
		Assert.True(Find("toy1").activeSelf);
		Assert.True(At("head").y < -0.05f);
		Assert.Contains("android: ShowChartboostManually()", Printed);
	}

	[Theory]
	[InlineData(1, true, true)]
	[InlineData(2, false, true)]
	[InlineData(5, true, false)]
	public void TheThirdPlayUnlocksTheCatAndTheSixthTheHorse(int plays, bool catLocked, bool horseLocked)
	{
		// Arrival raises the play count by one. A flag turns false exactly on the third or sixth
		// play, and an unset flag reads as the default true.
		End(plays, 0);
		Assert.Equal(catLocked, PlayerPrefsX.GetBool("unlockcat", true));
		Assert.Equal(horseLocked, PlayerPrefsX.GetBool("unlockHORSE", true));
	}

	[Theory]
	[InlineData(2, "1")]
	[InlineData(4, "2")]
	public void ShareDialogBlocksHomeAndReplayUntilItsCrossAndAfterThreeSharesCountsToTheRhino(int shares, string left)
	{
		PlayerPrefsX.SetBool("unlocklion", false);
		Play("add bgSound BgSoundController");
		GameObject music = Find("bgSound");
		End(0, shares);
		Assert.Equal(0f, At("fbdialog").x, 2);
		// Count shows the shares left to the next unlock: 2 shares leave 1 to the third, and 4
		// leave 2 to the sixth.
		Assert.Equal(left, Find("Count").GetComponent<tk2dTextMesh>().text);
		// While the dialog shows, the home and replay buttons do nothing, so level 7 stays loaded.
		Play("send FinalScene btnEvntHanler 1", "wait 0.1");
		Assert.Equal(7, Application.loadedLevel);
		Play("send FinalScene onCross", "wait 0.6");
		Assert.Equal(15.17f, At("fbdialog").x, 2);
		Play("send FinalScene btnEvntHanler 2", "wait 0.1");
		Assert.Equal(2, Application.loadedLevel);
		// The background music object no longer exists after leaving for level 2.
		Assert.False(music);
	}

	[Fact]
	public void FacebookShareLogsInPostsTheScreenAndCounts()
	{
		End(0, 0);
		Play("send FSCMainScript FacebookButtonUp", "wait 0.6");
		Assert.Equal(15.17f, At("fbdialog").x, 2);
		Assert.Contains("flurry: facebook", Printed);
		Assert.Contains("android: isNetworkOnline()", Printed);
		Play("send FSCMainScript CallFBInit", "wait 0.1");
		Assert.Contains("facebook: POST me/photos", Printed);
		Assert.Contains("android: showToast(Photo posted successfully !)", Printed);
		Assert.True(Find("buttons").activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("facebook_dialog"));
	}

	[Theory]
	[InlineData(2, "unlocklion", "congo1")]
	[InlineData(5, "unlockrhino", "congo2")]
	public void TheThirdShareUnlocksTheLionAndTheSixthTheRhino(int shares, string unlock, string banner)
	{
		End(0, shares);
		// Closing the dialog and posting raises 2 shares to 3, or 5 to 6. That clears the unlock
		// flag and brings the banner to x 0.
		Play("send FinalScene onCross", "send FSCMainScript CallFBInit", "wait 0.7");
		Assert.False(PlayerPrefsX.GetBool(unlock, true));
		Assert.Equal(0f, At(banner).x, 2);
	}

	[Fact]
	public void PhotoCaptureWaitsForTheDialogThenSavesTheScreen()
	{
		End(0, 0);
		Assert.Same(Find("FSCMainScript").GetComponent<FSCMainScript>(), FSCMainScript.Instance);
		Play("send FSCMainScript CaptureButtonUp");
		// With the dialog still up, the capture press does nothing.
		Assert.DoesNotContain("showProgressDialog", Printed);
		Play("send FinalScene onCross", "send FSCMainScript CaptureButtonUp");
		Assert.False(Find("buttons").activeSelf);
		Assert.Contains("android: showProgressDialog()", Printed);
		Assert.True(File.Exists(Path.Combine(data, "screenshot.png")));
		Play("send FSCMainScript screenShotCapture");
		Assert.Contains("android: savePhoto(" + data + ")", Printed);
		Assert.True(Find("buttons").activeSelf);
	}
}
