/*
 * Checks the level and mode screens and the race scene in the host. Each test opens a panel with
 * SetActive, clicks through it, and compares the looks and printed calls.
 */
using System.Linq;
using Xunit;

public class SelectionTests {

	[Fact]
	public void LevelSelectionShowsLocksAndPagesTheLevels () {
		var looks = Game.Looks (Game.Run ("wait 5\nLevelSelection SetActive true\nlook\n"
			+ "LevelSelection OnLevelSelection 2\nLevelSelection OnSelectLevel\nlook\nLevelSelection OnAlertOkay\nLevelSelection OnNext\nlook\n"
			+ "LevelSelection OnPrevious\nLevelSelection OnLevelSelection 1\nlook\nLevelSelection OnSelectLevel\nlook\nLevelSelection OnBack\nlook\n"));
		// A new player sees the first page, levels 1 to 5, with no Back button and no lock.
		Game.Shows (looks [0], "Level1", "Level5", "LevelNext", "LevelImage fill 1 sprite Level1");
		Game.Hides (looks [0], "Level6", "Level10", "LevelBack", "Lock");
		// Choosing locked level 2 shows the lock and an alert instead of opening ModeSelection.
		Game.Shows (looks [1], "Lock", "LevelImage fill 1 sprite Level2", "LevelAlertText text \"Sorry ! This Level is Locked\"");
		// After OnNext, the second page shows levels 6 to 10 and swaps Next for Back.
		Game.Shows (looks [2], "Level6", "Level10", "LevelBack", "Lock");
		Game.Hides (looks [2], "Level1", "Level5", "LevelNext", "LevelAlert");
		Game.Shows (looks [3], "Level1", "LevelNext", "LevelImage fill 1 sprite Level1");
		Game.Hides (looks [3], "Level6", "LevelBack", "Lock");
		// Level 1 is unlocked, so OnSelectLevel opens ModeSelection; OnBack then returns to
		// CarSelection.
		Game.Shows (looks [4], "ModeSelection");
		Game.Hides (looks [4], "LevelSelection");
		Game.Shows (looks [5], "CarSelection");
	}

	[Fact]
	public void RewardedVideoUnlocksTheNextLevel () {
		string folder = Game.NewFolder ();
		// MoPubManager loads a rewarded video when the menu starts, so showvideo hands over the
		// reward at once: level 2 unlocks and is saved.
		string output = Game.Run ("wait 5\nLevelSelection SetActive true\nLevelSelection OnLevelSelection 2\nlook\nLevelSelection showvideo\nlook\nLevelSelection OnSelectLevel\nlook\n", folder);
		var looks = Game.Looks (output);
		Game.Shows (looks [0], "unlocklevel", "Lock");
		Assert.Contains ("MoPub Show_RewardedVideo rewarded-video\n", output);
		Game.Hides (looks [1], "unlocklevel", "Lock");
		Game.Shows (looks [2], "ModeSelection");
		Assert.Contains ("UnLockedLevels=2", Game.Prefs (folder));
	}

	[Fact]
	public void ModeSelectionStepsThroughTheModesAndShowsTheCar () {
		// Next and Back step through three modes, hiding Next on the last and Back on the first.
		// OnMasterRaceMode jumps to the third mode and OnTrainingMode to the first.
		var looks = Game.Looks (Game.Run ("wait 5\nModeSelection SetActive true\nlook\nModeSelection OnNext\nlook\nModeSelection OnNext\nlook\n"
			+ "ModeSelection OnBack\nModeSelection OnBack\nlook\nModeSelection OnMasterRaceMode\nlook\nModeSelection OnTrainingMode\nlook\n"
			+ "ModeSelection OnPreviousScreen\nlook\nLevelSelection OnSelectLevel\nModeSelection OnSelect\nlook\n"));
		Game.Shows (looks [0], "ModeView fill 1 sprite Mode1", "ModeNext");
		Game.Hides (looks [0], "ModeBack");
		Game.Shows (looks [1], "ModeView fill 1 sprite Mode2", "ModeNext", "ModeBack");
		Game.Shows (looks [2], "ModeView fill 1 sprite Mode3", "ModeBack");
		Game.Hides (looks [2], "ModeNext");
		Game.Shows (looks [3], "ModeView fill 1 sprite Mode1", "ModeNext");
		Game.Hides (looks [3], "ModeBack");
		Game.Shows (looks [4], "ModeView fill 1 sprite Mode3", "ModeHeader fill 1 sprite Header3", "ModeBack");
		Game.Hides (looks [4], "ModeNext");
		Game.Shows (looks [5], "ModeView fill 1 sprite Mode1", "ModeHeader fill 1 sprite Header1", "ModeNext");
		Game.Hides (looks [5], "ModeBack");
		// OnPreviousScreen returns to LevelSelection, whose texts show the new player's values:
		// 100, 150, 800, 2000 and 20.
		Game.Shows (looks [6], "LevelSelection", "BoostText text \"100\"", "SpeedText text \"150\"", "EngineTorqueText text \"800\"", "BrakeText text \"2000\"", "NitrousText text \"20\"");
		Game.Hides (looks [6], "ModeSelection");
		Game.Shows (looks [7], "GamePlay");
	}

	[Fact]
	public void LoadingOpensTheRaceThreeSecondsLater () {
		// "wait 2.8" (84 frames) still shows CarMenu, and 0.3 s more shows the race, so loading
		// takes about three seconds.
		string output = Game.Run ("wait 5\nModeSelection SetActive true\nModeSelection OnMasterRaceMode\nModeSelection OnSelect\nlook\nwait 2.8\nlook\nwait 0.3\nlook\n");
		var looks = Game.Looks (output);
		Game.Shows (looks [0], "Loading");
		Assert.Equal ("Scene CarMenu", looks [1] [0]);
		Assert.Equal ("Scene CarRace 1", looks [2] [0]);
		// The opponent gets level 1's row from GameConstantTests: 1600 torque, 2000 brake, 100
		// boost and 150 top speed.
		Game.Shows (looks [2], "OpponentCar boost 100 brakeTorque 2000 topSpeed 150 engineTorque 1600", "PlayerCar texture Paint1");
		Assert.Contains ("MoPub HideBanner banner\nMoPub Load_Interstitial interstitial-GO", output);
	}

	[Fact]
	public void RaceSelectionSetsARaceAndTrainingRacesTheChosenLevelsOpponent () {
		// After the video unlocks level 2 and it is chosen, training loads the race within 0.1 s
		// (3 frames), and the opponent has level 2's values.
		var looks = Game.Looks (Game.Run ("wait 5\nModeSelection SetActive true\nGamePlay OnRaceSelection\nModeSelection OnSelect\nlook\n"
			+ "LevelSelection SetActive true\nLevelSelection OnLevelSelection 2\nLevelSelection showvideo\nLevelSelection OnSelectLevel\nGamePlay OnTrainingSelection\nwait 0.1\nlook\n"));
		Game.Shows (looks [0], "Loading");
		Assert.Equal ("Scene CarRace 1", looks [1] [0]);
		Game.Shows (looks [1], "OpponentCar boost 250 brakeTorque 2200 topSpeed 200 engineTorque 2000");
	}

	[Fact]
	public void RaceSceneButtonsPauseRestartRateAndLeave () {
		string folder = Game.NewFolder ();
		// OnRestart shows Loading for under 2 s. OnYes on the alert rates the game, OnNo just
		// closes it, and Kill shows Loading.
		string output = Game.Run ("wait 5\nGamePlay OnTrainingSelection\nwait 0.1\nGameStart onPause\nGameStart OnResume\nGameStart OnRestart\nlook\nwait 2\nlook\n"
			+ "Alert SetActive true\nGameStart OnYes\nlook\nAlert SetActive true\nGameStart OnNo\nlook\nGameStart Kill\nlook\n", folder);
		var looks = Game.Looks (output);
		Assert.Contains ("MoPub Show_Interstitial interstitial-GO\nMoPub Load_Interstitial interstitial-GO\n", output);
		Game.Shows (looks [0], "Loading");
		Game.Hides (looks [1], "Loading");
		Assert.Contains ("OpenURL https://play.google.com/store/apps/details?id=com.example.dragstercar.speeddrifting.championship&hl=en", output);
		Game.Hides (looks [2], "Alert");
		// OnYes writes the rating to the prefs file.
		Assert.Contains ("RateUS=1", Game.Prefs (folder));
		Game.Hides (looks [3], "Alert");
		Game.Shows (looks [4], "Loading");
		// Leaving the race shows the banner again and loads the menu interstitial.
		Assert.Contains ("MoPub ShowBanner banner\nMoPub Load_Interstitial interstitial-MM\n", output);
	}
}
