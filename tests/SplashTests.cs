/*
 * Runs a scripted game session and checks that the splash logo fills, ads are set up, and the car
 * menu opens with its music.
 */
using Xunit;

public class SplashTests {

	[Fact]
	public void SplashFillsTheLogoStartsTheAdsAndOpensTheMenu () {
		string output = Game.Run ("wait 1.5\nlook\nwait 3.5\nlook\n");
		var looks = Game.Looks (output);
		Assert.Contains ("Logo fill 1 sprite Logo", looks [0]);
		Assert.Contains ("MoPub CreateBanner banner", output);
		Assert.Contains ("MoPub Load_Interstitial interstitial-MM", output);
		Assert.Equal ("Scene CarMenu", looks [1] [0]);
		// Searching only after the scene-load line proves the music starts once CarMenu loads; if
		// that line is missing, IndexOf gives -1 and Substring throws.
		Assert.Contains ("Music MM", output.Substring (output.IndexOf ("Loaded scene CarMenu")));
	}
}
