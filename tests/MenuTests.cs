/*
 * Checks the main menu's buttons against the host's printed output.
 */
using System.Linq;
using Xunit;

public class MenuTests {

	[Fact]
	public void PlayReversesTheBackgroundThenOpensCarSelection () {
		// "wait 0.9" is 27 frames, so MainPanel still shows; 0.2 s later only SoundManager and
		// CarSelection remain.
		string output = Game.Run ("wait 5\nMainPanel CarSelectionPanel\nlook\nwait 0.9\nlook\nwait 0.2\nlook\n");
		var looks = Game.Looks (output);
		// These lines must appear in exactly this order, with nothing between them.
		Assert.Contains ("Music MM\nMoPub Load_RewardedVideo rewarded-video\nSound BtnClick\nBackground plays New Animation at speed -1 from 1 s\nScene CarMenu", output);
		Assert.Contains ("MainPanel", looks [1]);
		Assert.Contains ("MoPub Show_Interstitial interstitial-MM\nMusic SS\nScene CarMenu", output);
		Assert.Equal (new[] { "Scene CarMenu", "SoundManager", "CarSelection" }, looks [2]);
	}

	[Fact]
	public void ExitAsksFirstAndQuitsOnYes () {
		string output = Game.Run ("wait 5\nMainPanel ApplicationExit\nlook\nMainPanel OnCancel\nlook\nMainPanel ApplicationExit\nMainPanel OnYes\nlook\n");
		var looks = Game.Looks (output);
		Assert.Contains ("AlertDialog", looks [0]);
		Assert.DoesNotContain ("AlertDialog", looks [1]);
		// Only two looks print, because OnYes quits the process before the third.
		Assert.Equal (2, looks.Count);
		Assert.Contains ("MoPub Show_Interstitial interstitial-MM\nScene CarMenu", output);
		Assert.Contains ("MoPub Load_Interstitial interstitial-MM\nScene CarMenu", output);
		Assert.EndsWith ("MoPub Show_Interstitial interstitial-MM\nQuit\nApplication.Quit\n", output);
	}

	[Fact]
	public void RateUsAndMoreAppsOpenTheirPages () {
		// RateUS and RateUs both open the store page, so it appears twice.
		string output = Game.Run ("wait 5\nMainPanel RateUS\nMainPanel RateUs\nMainPanel MoreApps\nMainPanel popypurl https://example.com/game\n");
		string store = "OpenURL https://play.google.com/store/apps/details?id=com.example.dragstercar.speeddrifting.championship&hl=en\n";
		Assert.EndsWith (store + store + "OpenURL https://play.google.com/store/apps/developer?id=Example+Studio\nOpenURL https://example.com/game\n", output);
	}
}
