/*
 * Checks GameConstant's saved progress, opponent table and level table by calling its static
 * members in this test process. PlayerPrefs reads and writes PlayerPrefs.txt in the current
 * folder. The static members and the prefs cache are shared by every test in the class.
 */
using System.IO;
using UnityEngine;
using Xunit;

// GameConstant's rules, called as the scripts call them; prefs start empty in a folder of their own.
public class GameConstantTests {

	/// <summary>
	/// Runs once before the class's first test, so the relative prefs path points into a new, empty
	/// folder.
	/// </summary>
	static GameConstantTests () {
		Directory.SetCurrentDirectory (Game.NewFolder ());
	}

	[Fact]
	public void FirstRunSeedsTheProgressAndALaterRunLoadsIt () {
		// With nothing saved, this seeds the defaults the asserts list, such as 1000 coins and one
		// unlocked level.
		GameConstant.PlayerProperties.DefaultPlayerProperties ();
		Assert.Equal (1000, GameConstant.PlayerProperties.Coins);
		Assert.Equal (1, GameConstant.GetUnlockedLevels ());
		Assert.Equal (150, PlayerPrefs.GetInt ("TopSpeed"));
		Assert.Equal (0.25f, PlayerPrefs.GetFloat ("SpeedTank"));
		Assert.Equal (300, PlayerPrefs.GetInt ("BrakePrice"));
		Assert.Equal (1500, GameConstant.Tags.carsprice [3]);

		GameConstant.PlayerProperties.Coins = 250;
		GameConstant.UnlockedLevels = 3;
		GameConstant.PlayerProperties.SavePlayerProperties ();
		PlayerPrefs.SetInt ("BrakePrice", 600);
		// Zeroing Coins before the second call shows that it loads the saved 250 rather than
		// reseeding. The BrakePrice of 600, set without Save, is still read from the prefs held in
		// memory.
		GameConstant.PlayerProperties.Coins = 0;
		GameConstant.PlayerProperties.DefaultPlayerProperties ();
		Assert.Equal (250, GameConstant.PlayerProperties.Coins);
		Assert.Equal (3, GameConstant.GetUnlockedLevels ());
		Assert.Equal (600, PlayerPrefs.GetInt ("BrakePrice"));

		// As the asserts show, GetCoins returns the saved value and also puts it back in Coins, so
		// 999 becomes 250.
		GameConstant.PlayerProperties.Coins = 999;
		Assert.Equal ("250", GameConstant.PlayerProperties.GetCoins ());
		Assert.Equal (250, GameConstant.PlayerProperties.Coins);
	}

	[Fact]
	public void UnlockedLevelsCarsAndRatingAreSaved () {
		GameConstant.UnlockedLevels = 5;
		GameConstant.SetUnlockedLevels ();
		GameConstant.UnlockedCars = 2;
		GameConstant.SetUnlockedCars ();
		// Clearing the fields proves the getters read the prefs rather than the fields.
		GameConstant.UnlockedLevels = GameConstant.UnlockedCars = 0;
		Assert.Equal (5, GameConstant.GetUnlockedLevels ());
		Assert.Equal (2, GameConstant.GetUnlockedCars ());
		GameConstant.SetIsRated ();
		GameConstant.ISRated = 0;
		Assert.Equal (1, GameConstant.GetRated ());
		Assert.Contains ("RateUS=1", File.ReadAllLines ("PlayerPrefs.txt"));
	}

	/// <summary>
	/// Each row holds the level, then the opponent's engine torque, brake, boost and top speed,
	/// then nitrous, opponent count and laps.
	/// </summary>
	[Theory]
	[InlineData (1, 1600, 2000, 100, 150, false, 2, 1)]
	[InlineData (2, 2000, 2200, 250, 200, false, 2, 2)]
	[InlineData (3, 2500, 2400, 350, 250, false, 3, 3)]
	[InlineData (4, 3000, 2400, 500, 350, true, 4, 4)]
	[InlineData (5, 5000, 2600, 1000, 350, true, 5, 5)]
	[InlineData (6, 5000, 3000, 1100, 350, true, 2, 2)]
	[InlineData (7, 5000, 3400, 1200, 350, true, 3, 3)]
	[InlineData (8, 5000, 3800, 1300, 350, true, 4, 4)]
	[InlineData (9, 5000, 4200, 1500, 350, true, 2, 1)]
	[InlineData (10, 5500, 4000, 1700, 350, true, 5, 5)]
	public void EachLevelSetsItsOpponentLapsAndOpponentCount (int level, int torque, int brake, int boost, int topSpeed, bool nitrous, int opponents, int laps) {
		GameConstant.OpponentCarProperties.SynchronizeProperties (level);
		Assert.Equal (new[] { torque, brake, boost, topSpeed }, new[] { GameConstant.OpponentCarProperties.EngineToruqe, GameConstant.OpponentCarProperties.Brake, GameConstant.OpponentCarProperties.Boost, GameConstant.OpponentCarProperties.TopSpeed });
		Assert.Equal (nitrous, GameConstant.OpponentCarProperties.IsNitrous);
		Assert.Equal (opponents, GameConstant.LevelProperties.NoOfOpponents [level - 1]);
		Assert.Equal (laps, GameConstant.LevelProperties.NoOfLaps [level - 1]);
		// The tables are indexed from 0, so level 4 is index 3, with price 300 × 4 = 1200.
		Assert.Equal (300 * level, GameConstant.LevelProperties.LevelPrice [level - 1]);
	}

	[Fact]
	public void ALevelOutsideOneToTenChangesNothing () {
		GameConstant.OpponentCarProperties.SynchronizeProperties (4);
		// Level 4 is set first; levels 0 and 11 must leave its 3000 torque and its nitrous in
		// place.
		GameConstant.OpponentCarProperties.SynchronizeProperties (0);
		GameConstant.OpponentCarProperties.SynchronizeProperties (11);
		Assert.Equal (3000, GameConstant.OpponentCarProperties.EngineToruqe);
		Assert.True (GameConstant.OpponentCarProperties.IsNitrous);
	}
}
