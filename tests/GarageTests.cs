/*
 * Drives the garage through the host process. Each test waits for the menu, shows Garage and
 * clicks upgrade buttons, then checks what look printed and what was written to PlayerPrefs.txt.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

public class GarageTests {

	/// <summary>
	/// Five seconds is enough for the game to reach the CarMenu scene.
	/// </summary>
	const string ToGarage = "wait 5\nGarage SetActive true\nlook\n";

	[Fact]
	public void NewPlayerUpgradesUntilTheCoinsRunOut () {
		string folder = Game.NewFolder ();
		// Engine at 700 plus brake at 300 spends all 1000 coins. Nitrous at 400 then fails with
		// the alert, which OnAlertOkay closes.
		var looks = Game.Looks (Game.Run (ToGarage + "Garage OnEngineClick\nGarage OnBrakeClick\nlook\nGarage OnNitrousClick\nlook\nGarage OnAlertOkay\nlook\n", folder));
		Game.Shows (looks [0], "CoinText text \"1000\"", "SpeedPrice text \"500\"", "NitrousPrice text \"400\"", "EnginePrice text \"700\"", "BrakePrice text \"300\"",
			"SpeedTank fill 0.25", "NitrousTank fill 0.25", "EngineTank fill 0.25", "BrakeTank fill 0.25", "Go");
		// Each upgrade adds 0.25 to its tank and raises its price by the starting price: engine
		// goes from 700 to 1400, brake from 300 to 600.
		Game.Shows (looks [1], "CoinText text \"0\"", "EnginePrice text \"1400\"", "BrakePrice text \"600\"", "EngineTank fill 0.5", "BrakeTank fill 0.5");
		Game.Shows (looks [2], "GarageAlertText text \"You do not have enough money to install\"", "AlertBackground", "NitrousTank fill 0.25");
		Game.Hides (looks [2], "Go");
		Game.Shows (looks [3], "Go");
		Game.Hides (looks [3], "GarageAlert");
		Assert.Superset (new HashSet<string> { "EngineTorque=1200", "Brake=2500", "Nitrous=20", "Coins=0" }, Game.Prefs (folder).ToHashSet ());
	}

	[Fact]
	public void FullBarOpensTheFullDialogAndGoOpensModeSelection () {
		string folder = Game.NewFolder ();
		Game.Run ("wait 5\n", folder);
		// The first run only creates the prefs file; its Coins line is then rewritten to 10000
		// before the second run.
		File.WriteAllLines (Path.Combine (folder, "PlayerPrefs.txt"), Game.Prefs (folder).Select (l => l.StartsWith ("Coins=") ? "Coins=10000" : l));
		var looks = Game.Looks (Game.Run (ToGarage + "Garage OnSpeedClick\nGarage OnSpeedClick\nGarage OnSpeedClick\nGarage OnSpeedClick\nlook\nGarage OnFullDialog\nGarage OnNitrousClick\nlook\nGarage OnGo\nlook\n", folder));
		// Three speed upgrades cost 500 + 1000 + 1500 = 3000, leaving 7000 coins, a full tank and
		// a price of 2000. The fourth click opens FullDialog and charges nothing.
		Game.Shows (looks [1], "SpeedTank fill 1", "SpeedPrice text \"2000\"", "CoinText text \"7000\"", "FullDialog", "AlertBackground");
		Game.Hides (looks [1], "Go");
		Game.Shows (looks [2], "Go", "NitrousTank fill 0.5", "CoinText text \"6600\"");
		Game.Hides (looks [2], "FullDialog");
		Game.Shows (looks [3], "ModeSelection");
		Game.Hides (looks [3], "Garage");
		Assert.Superset (new HashSet<string> { "TopSpeed=300", "Boost=205", "Nitrous=25", "Coins=6600" }, Game.Prefs (folder).ToHashSet ());
	}

	[Fact]
	public void ProgressIsKeptAcrossARestart () {
		string folder = Game.NewFolder ();
		Game.Run ("wait 5\nLevelSelection SetActive true\nLevelSelection showvideo\nLevelSelection SetActive false\n" + ToGarage + "Garage OnBrakeClick\n", folder);
		// The second process reads the first one's prefs: 1000 − 300 = 700 coins, then 700 − 600 =
		// 100 after the next brake.
		var looks = Game.Looks (Game.Run (ToGarage + "Garage OnBrakeClick\n", folder));
		Game.Shows (looks [0], "CoinText text \"700\"", "BrakeTank fill 0.5", "BrakePrice text \"600\"");
		Assert.Superset (new HashSet<string> { "Brake=3000", "Coins=100", "BrakePrice=900", "UnLockedLevels=2" }, Game.Prefs (folder).ToHashSet ());
	}
}
