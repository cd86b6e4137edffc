/*
 * Covers the main menu, level 1, after a scripted launch: the rating prompt, the music, the
 * surprise counter, the congratulation dialogs, the store buttons, the exit alert and
 * cross-promotion. Each test first seeds the launch count, the play count and the pressed flag
 * through Launch. It then sends messages, key presses and waits, and checks positions, preference
 * values and the printed log.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Game
{
	/// <summary>
	/// Seeds rating_dialog, lastscene and onceLaterPressed before starting level 0. It then waits
	/// past the splash so that each test begins on the menu.
	/// </summary>
	void Launch(int launches, int plays, bool pressed = false)
	{
		PlayerPrefs.SetInt("rating_dialog", launches);
		PlayerPrefs.SetInt("lastscene", plays);
		GameManager.Instance.onceLaterPressed = pressed;
		Player.Start(0);
		Play("wait 6.1");
	}

	[Fact]
	public void RatePromptSlidesInAndItsButtonsWork()
	{
		// The launch itself adds one to the seeded count, so a seed of 2 becomes the third launch,
		// when the prompt slides in to x = -0.114.
		Launch(2, 0);
		Play("wait 2.1");
		Assert.Equal(-0.114f, At("RatingDialog").x, 2);
		Play("send RatingDialog rateUs", "wait 0.6");
		Assert.Equal(-6f, At("RatingDialog").x, 2);
		Assert.True(PlayerPrefs.HasKey("RatingDate"));
		Assert.Contains("url: https://play.google.com/store/apps/details?id=com.plum.princess.toy.wash", Printed);
		Play("send RatingDialog SendEmail");
		Assert.Contains("url: mailto:feedback@studio.example?subject=Feeback&body=", Printed);
		Play("send RatingDialog destroyDialog");
		Assert.Null(Find("RatingDialog").GetComponent<Rating>());
	}

	[Theory]
	[InlineData(0, false)]
	[InlineData(2, true)]
	public void RatePromptComesOnEveryThirdLaunchUnlessAButtonWasPressed(int launches, bool pressed)
	{
		// A seed of 0 becomes launch 1, which is not a third launch. A seed of 2 becomes launch 3,
		// but the pressed flag holds the prompt back, so in both cases it stays left of -1.
		Launch(launches, 0, pressed);
		Play("wait 2.1");
		Assert.False(At("RatingDialog").x > -1f);
	}

	[Fact]
	public void MusicPlaysOnceAndATapOnThePrincessStartsTheRepairLevelWhoseBackKeyStopsTheMusic()
	{
		Launch(0, 0);
		GameObject music = Find("bgSound");
		Application.LoadLevel(1);
		Play("wait 0.1");
		// Loading the menu again keeps the same music object, so only one copy exists.
		Assert.Same(music, BgSoundController.Instance.gameObject);
		Play("send MainMenu onBodyTap");
		Assert.Contains("jelly: AddForce", Printed);
		Play("wait 1.1");
		Assert.Equal(2, Application.loadedLevel);
		Assert.True(music);
		Play("key Escape", "wait 0.1");
		Assert.Equal(1, Application.loadedLevel);
		// Leaving level 2 with the back key destroys the music object, and Unity's bool conversion
		// of a destroyed object reports false.
		Assert.False(music);
	}

	/// <summary>
	/// The cases follow the play count modulo three. With 0 plays, 3 are left; with 2, 1 is left;
	/// with 3, 3 are left again; with 5, 1 is left. In these cases the ending image shows only when
	/// a full three remain.
	/// </summary>
	[Theory]
	[InlineData(0, "3", true)]
	[InlineData(2, "1", false)]
	[InlineData(3, "3", true)]
	[InlineData(5, "1", false)]
	public void SurpriseShowsThePlaysLeftToTheNextUnlock(int plays, string left, bool endingShown)
	{
		Launch(0, plays);
		Play("send MainMenu onSurprize", "wait 0.7");
		Assert.Equal(0f, At("fbdialog").x, 2);
		Assert.Equal(left, Find("Count").GetComponent<tk2dTextMesh>().text);
		Assert.Equal(endingShown, Find("sd").activeSelf);
		Play("wait 3");
		Assert.Equal(-10f, At("fbdialog").x, 2);
	}

	[Fact]
	public void CongratulationsFollowTheThirdAndSixthPlay()
	{
		Launch(0, 3);
		Play("wait 0.7");
		Assert.Equal(0f, At("congo1").x, 2);
		Play("wait 3");
		Assert.Equal(-15f, At("congo1").x, 2);

		// After the sixth play the second dialog shows, the surprise button is hidden, and
		// lastscene jumps to 10.
		Launch(0, 6);
		Play("wait 0.7");
		Assert.Equal(0f, At("congo2").x, 2);
		Assert.False(Find("surprize").activeSelf);
		Assert.Equal(10, PlayerPrefs.GetInt("lastscene"));
	}

	[Fact]
	public void StorePunchesAndMoreFunAsksForTheMoreFunPage()
	{
		Launch(0, 0);
		Play("send MainMenu onStore", "wait 1");
		// One second after the tap the store icon is still rotated, and two seconds later it has
		// settled back to zero.
		Assert.NotEqual(0f, Find("store").transform.eulerAngles.z);
		Play("wait 2");
		Assert.Equal(0f, Find("store").transform.eulerAngles.z, 2);
		Play("send MainMenu onMoreFun", "wait 2.2");
		Assert.Contains("android: LoadPlumMoreFun()", Printed);
	}

	[Fact]
	public void BackKeyAsksToExitAndYesQuits()
	{
		Launch(0, 0);
		Play("key Escape 3");
		// Three back presses produce a single alert, so presses made while the alert is up are not
		// shown again.
		Assert.Equal(1, Printed.Split("android: showAlert(exitGame, MainMenu, Are you sure you want to exit ?)").Length - 1);
		Play("send MainMenu exitGame yes");
		Assert.True(Player.Ended);
	}

	[Fact]
	public void CrossPromotionShowsTheFirstAppNotInstalledAndOpensItsPage()
	{
		AdsHandler.Instance.ShowAdCounter = 0;
		Launch(0, 0);
		Assert.Contains("android: CheckInstalledApp(com.plum.wrist.surgery)", Printed);
		// ShowAd moves the check to the next app. Answering that it is not installed slides its
		// panel up to y = -2.99. A click sends the panel down to -22, logs the event and opens the
		// app's store page.
		Play("send AdsScript ShowAd eclipse");
		Assert.Contains("android: CheckInstalledApp(com.plum.manicure.nailsalons)", Printed);
		Play("send AdsScript AppInstalledTest no", "wait 1.1");
		Assert.Equal(-2.99f, At("AdSecond").y, 2);
		Play("send AdsScript AdClicked 2", "wait 1.1");
		Assert.Equal(-22f, At("AdSecond").y, 2);
		Assert.Contains("android: LogEventGoogleAnalytic(Promotion Manicure Salon)", Printed);
		Assert.Contains("url: https://play.google.com/store/apps/details?id=com.plum.manicure.nailsalons", Printed);
	}
}
