/*
 * Holds the race game's shared settings and save data as static fields grouped into nested static
 * classes, and moves them between memory and Unity PlayerPrefs. On the first run (when the
 * ISFirstTime flag reads 0), DefaultPlayerProperties seeds the save with starting coins, car
 * stats, garage tank fills and prices; on later runs it only reloads coins. Each garage upgrade
 * raises a tank fill and its price, then raises the matching player car stat, saving both.
 * SynchronizeProperties picks the opponent stats for a level and fills that level's opponent and
 * lap counts plus every level price. All state is static, so every scene reads and changes the
 * same values.
 */
using UnityEngine;

/// <summary>
/// Every member is static, so the component placed on a scene object carries no per-object state of
/// its own.
/// </summary>
public class GameConstant : MonoBehaviour {

	/*	 * 
	 ** In this class we will keep constant publically accessible 
	 * global variables
	 * 1 :  Opponent Properties : will help in initializinig the careerInitializer
	 * 2 :  Game LEvel : 0 for Traning and 1 for the Level
	 * 3 :  Modes of Playing
	 * TopSpeed
	 * TotalLAps
	 * */
	
	// this class will kep the game varibales like player Speed,opponent speed,level etc
	public static int CarMaterial;
	/// <summary>
	/// Set to 0 when training is chosen and to 1 when racing is chosen by the menu buttons.
	/// </summary>
	public static int GameLevel=1;
	public static int GameCar=1;
	public static int UnlockedCars = 0;
	// this denotes whether the player has selcted to play as a tooranment or a Trainer
	public static int ModeSelection = 1;
	/// <summary>
	/// Sizes the LevelProperties arrays when that class first initialises and bounds the price
	/// loop, so the two must stay equal; the level switches only handle levels 1 to 10.
	/// </summary>
	public static int TotalLevels=10;
	/// <summary>
	/// In-memory copy only; it reaches PlayerPrefs through SetUnlockedLevels or
	/// SavePlayerProperties and is reloaded by GetUnlockedLevels.
	/// </summary>
	public static int UnlockedLevels = 1;
	public static int TotaMaterial = 5;

	// Global Player Properties :
	public static class PlayerProperties  {

		public static string Name = string.Empty;
		/// <summary>
		/// Read once, when PlayerProperties is first touched; GetInt gives 0 for a key never
		/// written, so before the first-run setup this is 0.
		/// </summary>
		public static int Coins = PlayerPrefs.GetInt("Coins");
		public static int InitialCoins = 1000;
		/// <summary>
		/// Writes coins and UnlockedLevels together, so any unsaved change to UnlockedLevels is
		/// persisted here as well.
		/// </summary>
		public static void SavePlayerProperties() {
			PlayerPrefs.SetInt(GameConstant.Tags.Coins,Coins);
			PlayerPrefs.SetInt(GameConstant.Tags.UnLockedLevels,GameConstant.UnlockedLevels);
			PlayerPrefs.Save();
		}
		/// <summary>
		/// Must run before garage or car stats are loaded on a fresh install, because Synchronize
		/// and GetCarProperites would otherwise read 0 for every missing key.
		/// </summary>
		public static void DefaultPlayerProperties() {
			GameConstant.Tags.setcarprices();
			// A missing ISFirstTime key reads 0, so this branch runs once per install; the flag
			// written below keeps it from running again.
			if(PlayerPrefs.GetInt("ISFirstTime") == 0) {
				// This will set the initial properties of the player car
				GameConstant.PlayerCarProperties.SetDefaultCarProperties();
				//this will set the Players Money
				PlayerPrefs.SetInt(GameConstant.Tags.ISFirstTime, 1);
				// Coins are written and then read back so the static field matches the stored
				// value: 1000 on a fresh install.
				PlayerPrefs.SetInt (GameConstant.Tags.Coins,InitialCoins);
				PlayerPrefs.SetInt (GameConstant.Tags.UnLockedLevels, 1);
				Coins = PlayerPrefs.GetInt(GameConstant.Tags.Coins);
				// This will set the initial garage properties
				GameConstant.GarageProperties.SetGarageProperties();
				// These car flags are written after the last Save in this branch, so they reach
				// disk with the next Save call made by any method.
				PlayerPrefs.SetInt(GameConstant.Tags.UnlockedCars,0);
				PlayerPrefs.SetInt(GameConstant.Tags.Car1,0);
				PlayerPrefs.SetInt(GameConstant.Tags.Car2,0);
				PlayerPrefs.SetInt(GameConstant.Tags.Car3,0);
				PlayerPrefs.SetInt(GameConstant.Tags.Car4,0);
			} else {
				// On later runs only coins are reloaded; car, garage and level values are read by
				// their own loaders.
				Coins = PlayerPrefs.GetInt(GameConstant.Tags.Coins);
			}
		}

		/// <summary>
		/// Calls DefaultPlayerProperties every time, so a coin change not yet saved is replaced by
		/// the stored value before it is returned.
		/// </summary>
		public static string GetCoins() {
			DefaultPlayerProperties();
			return Coins.ToString();
		}

	}
	// Gets the Unlocked Levels
	public static int GetUnlockedLevels() {
		// Returns 0 when the key was never written; the first-run setup stores 1.
		UnlockedLevels = PlayerPrefs.GetInt("UnLockedLevels");	
		return UnlockedLevels;
	}
	// Sets the unlocked levels according to the user's progress
	public static void SetUnlockedLevels() {
		PlayerPrefs.SetInt("UnLockedLevels", UnlockedLevels);
		PlayerPrefs.Save();							
	}

	/// <summary>
	/// Holds 1 after SetIsRated has run; otherwise it stays 0 until GetRated loads the saved flag.
	/// </summary>
	public static int ISRated = 0;
	public static int GetRated() {
		ISRated = PlayerPrefs.GetInt("RateUS");
		return ISRated;
	}

	public static void SetIsRated() {
		PlayerPrefs.SetInt ("RateUS", 1);
		PlayerPrefs.Save ();
		ISRated = 1;
	}
	// Sets the unlocked cars in the player garage
	public static void SetUnlockedCars() {						
		PlayerPrefs.SetInt("UnlockedCars",UnlockedCars);
		PlayerPrefs.Save();							
	}
	// Gets the Unlocked cars
	public static int GetUnlockedCars() {
		// Overwrites the static field with the saved count, or 0 if none was saved.
		UnlockedCars = PlayerPrefs.GetInt("UnlockedCars");
			
		return UnlockedCars;
	}

	//Global Opponent Properties
	public static class OpponentCarProperties {
		/// <summary>
		/// These initial values differ from DefaultProperties (torque 800 here, 1600 there), so
		/// they only hold until SynchronizeProperties first runs with a level from 1 to 10.
		/// </summary>
		public static int EngineToruqe = 800;
		public static int Brake = 2000;
		public static int Boost = 100;
		public static int TopSpeed = 150;
		public static bool IsNitrous = false;

	
		// Sets the default properties of the character
		private static void DefaultProperties() {
			EngineToruqe = 1600;
			Brake = 2000;
			Boost = 100;
			IsNitrous = false;
			TopSpeed = 150;
		}

		private static void Level2Properties() {
			IsNitrous = false;
			EngineToruqe = 2000;
			Brake = 2200;
			Boost = 250;
			TopSpeed = 200;
		}
	
		private static void Level3Properties() {
			EngineToruqe = 2500;
			Brake =2400;
			Boost = 350;
			TopSpeed = 250;
			IsNitrous = false;
		}
	
		private static void Level4Properties() {
			EngineToruqe = 3000;
			Brake = 2400;
			Boost = 500;
			// Level 4 is the first preset with nitrous on, and it stays on for every later level.
			IsNitrous = true;
			TopSpeed = 350;
		}

		private static void Level5Properties() {
			EngineToruqe = 5000;
			Brake = 2600;
			Boost = 1000;
			IsNitrous = true;
			TopSpeed = 350;
		}

		private static void Level6Properties() {
			EngineToruqe = 5000;
			Brake = 3000;
			Boost = 1100;
			IsNitrous = true;
			TopSpeed = 350;
		}
		
		private static void Level7Properties() {
			EngineToruqe = 5000;
			Brake = 3400;
			Boost = 1200;
			IsNitrous = true;
			TopSpeed = 350;
		}
		private static void Level8Properties() {
			EngineToruqe = 5000;
			Brake = 3800;
			Boost = 1300;
			IsNitrous = true;
			TopSpeed = 350;
		}

		private static void Level9Properties() {
			EngineToruqe = 5000;
			Brake = 4200;
			Boost = 1500;
			IsNitrous = true;
			TopSpeed = 350;
		}

		private static void Level10Properties() {
			EngineToruqe = 5500;
			Brake = 4000;
			Boost = 1700;
			IsNitrous = true;
			TopSpeed = 350;
		}


		
		// Synchronizes the prperties of the car
		public static void SynchronizeProperties(int level)
		{
			// Each case from 1 to 10 applies its preset, then stores opponents and laps only at
			// index level-1 and recomputes every level price. Any other value, including 0 for
			// training, matches no case, so the previous values stay. Example: level 3 gives
			// torque 2500, NoOfOpponents[2] = 3, NoOfLaps[2] = 3 and LevelPrice[2] = 900.
			switch(level)
			{
				case 1:
					DefaultProperties();
					GameConstant.LevelProperties.setNoOfOpponents(level);
					GameConstant.LevelProperties.setLevelPrice();
					GameConstant.LevelProperties.setNoOfLaps(level);
					break;
				case 2:
					Level2Properties ();
					GameConstant.LevelProperties.setNoOfOpponents(level);
					GameConstant.LevelProperties.setLevelPrice();
					GameConstant.LevelProperties.setNoOfLaps(level);
					break;
				case 3:
					Level3Properties ();
					GameConstant.LevelProperties.setNoOfOpponents(level);
					GameConstant.LevelProperties.setLevelPrice();
					GameConstant.LevelProperties.setNoOfLaps(level);
					break;	
				case 4:
					Level4Properties ();
					GameConstant.LevelProperties.setNoOfOpponents(level);
					GameConstant.LevelProperties.setLevelPrice();
					GameConstant.LevelProperties.setNoOfLaps(level);
					break;
				case 5:
					Level5Properties();
					GameConstant.LevelProperties.setNoOfOpponents(level);
					GameConstant.LevelProperties.setLevelPrice();
					GameConstant.LevelProperties.setNoOfLaps(level);
					break;
				case 6:
					Level6Properties();
					GameConstant.LevelProperties.setNoOfOpponents(level);
					GameConstant.LevelProperties.setLevelPrice();
					GameConstant.LevelProperties.setNoOfLaps(level);
					break;
				case 7:
					Level7Properties();
					GameConstant.LevelProperties.setNoOfOpponents(level);
					GameConstant.LevelProperties.setLevelPrice();
					GameConstant.LevelProperties.setNoOfLaps(level);
					break;
				case 8:
					Level8Properties();
					GameConstant.LevelProperties.setNoOfOpponents(level);
					GameConstant.LevelProperties.setLevelPrice();
					GameConstant.LevelProperties.setNoOfLaps(level);
					break;
				case 9:
					Level9Properties();
					GameConstant.LevelProperties.setNoOfOpponents(level);
					GameConstant.LevelProperties.setLevelPrice();
					GameConstant.LevelProperties.setNoOfLaps(level);
					break;
				case 10:
					Level10Properties();
					GameConstant.LevelProperties.setNoOfOpponents(level);
					GameConstant.LevelProperties.setLevelPrice();
					GameConstant.LevelProperties.setNoOfLaps(level);
					break;
					
			}
		}
	}
	/// <summary>
	/// The upgrade methods add to these in-memory fields and then save, so GetCarProperites should
	/// load the saved values first; otherwise the increments start from these initializers.
	/// </summary>
	public static class PlayerCarProperties
	{
		public static int ee = 10;
		public static int EngineToruqe = 800;
		public static int Brake = 2000;
		public static int Boost = 100;
		public static int Nitrous = 20;
		public static int TopSpeed = 150;
		public static int CarType = 1;

		/// <summary>
		/// Saves whatever the fields hold now; on the first run those are the initializer values
		/// (torque 800, brake 2000, boost 100, nitrous 20, speed 150).
		/// </summary>
		public static void SetDefaultCarProperties() {
			Debug.Log ("Engine Torque is");
			Debug.Log (EngineToruqe);
			PlayerPrefs.SetInt("EngineTorque",EngineToruqe);
			PlayerPrefs.SetInt("Brake",Brake);
			PlayerPrefs.SetInt("Boost",Boost);
			PlayerPrefs.SetInt("Nitrous",Nitrous);
			PlayerPrefs.SetInt("TopSpeed",TopSpeed);
			PlayerPrefs.Save();

		}
		public static void GetCarProperites() {
			// Uses the same keys as the Tags constants; a missing key loads 0.
			EngineToruqe = PlayerPrefs.GetInt("EngineTorque");
			Brake = PlayerPrefs.GetInt("Brake");
			Boost = PlayerPrefs.GetInt("Boost");
			Nitrous = PlayerPrefs.GetInt("Nitrous");
			TopSpeed = PlayerPrefs.GetInt("TopSpeed");

		}

		// Upgrades the top speed of the player car
		private static void UpgradeTopSpeed() {
			TopSpeed += 50; 
		}

		private static void UpgradeBoost() {
			Boost += 35;
		}

		// this function changes the player's top speed and boost
		public static void UpgradeSpeed() {
			// One speed upgrade adds 50 to TopSpeed and 35 to Boost, so starting from 150 and 100,
			// three upgrades give 300 and 205.
			UpgradeTopSpeed();
			PlayerPrefs.SetInt("TopSpeed",TopSpeed);
			UpgradeBoost ();
			PlayerPrefs.SetInt ("Boost", Boost);
			PlayerPrefs.Save ();
		}

		// upgrades the engine torque of the player's car
		private static void UpgradeEngineTorque() {
		
			// Adds 400 per engine upgrade, so 800 becomes 2000 after three.
			EngineToruqe += 400;
		}

		public static void UpgradeEngine() {
			UpgradeEngineTorque();
			PlayerPrefs.SetInt("EngineTorque",EngineToruqe);
			PlayerPrefs.Save();
		}

		private static void UpgradeNitrousSpeed() {
			// Adds 5 per upgrade, so 20 becomes 35 after three.
			Nitrous += 5;
		}

		public static void UpgradeNitrous() {
			UpgradeNitrousSpeed ();
			PlayerPrefs.SetInt ("Nitrous",Nitrous);
			PlayerPrefs.Save ();
			Debug.Log ("Nitrous is "+ Nitrous);
		}

		public static void UpgradeBrake() {
			// Adds 500 per upgrade, so 2000 becomes 3500 after three.
			Brake += 500;
			PlayerPrefs.SetInt ("Brake",Brake);
			PlayerPrefs.Save ();
		}
	}

	/******************************************Game Garage*******************************************/

	public static class GarageProperties {
		/// <summary>
		/// Tank values are fill fractions for the garage bars, starting at 0.25 and rising by 0.25
		/// per upgrade; the garage treats exactly 1 as full, which these steps reach exactly in
		/// floating point (0.5, 0.75, 1.0) after three upgrades.
		/// </summary>
		public static float speed = 0.25f;
		public static int speedprice = 500;
		public static float nitro =0.25f;
		public static int nitroprice = 400;
		public static float engine = 0.25f;
		public static int engineprice = 700;
		public static float brake = 0.25f;
		public static int brakeprice = 300;

		//Get the saved Properties

		public static void Synchronize() {
			// GetFloat and GetInt return 0 for missing keys, so calling this before
			// SetGarageProperties has stored values gives empty bars and zero prices.
			speed = PlayerPrefs.GetFloat("SpeedTank");
			speedprice = PlayerPrefs.GetInt("SpeedPrice");
			nitro = PlayerPrefs.GetFloat("NitrousTank");
			nitroprice = PlayerPrefs.GetInt("NitrousPrice");
			engine = PlayerPrefs.GetFloat("EngineTank");
			engineprice = PlayerPrefs.GetInt("EnginePrice");
			brake = PlayerPrefs.GetFloat("BrakeTank");
			brakeprice = PlayerPrefs.GetInt("BrakePrice");

		}

		// sets the Garage's properties
		public static void SetGarageProperties() {
			// Writes the current fields, which are the starting 0.25 fills and base prices when
			// called from the first-run setup.
			PlayerPrefs.SetFloat("SpeedTank",speed);
			PlayerPrefs.SetFloat("NitrousTank",nitro);
			PlayerPrefs.SetFloat("EngineTank",engine);
			PlayerPrefs.SetFloat("BrakeTank",brake);
			PlayerPrefs.SetInt("SpeedPrice",speedprice);
			PlayerPrefs.SetInt("NitrousPrice",nitroprice);
			PlayerPrefs.SetInt("EnginePrice",engineprice);
			PlayerPrefs.SetInt("BrakePrice",brakeprice);
			PlayerPrefs.Save();
		}

		// Upgrades the progress bar of the speed by 25 %
		public static void UpgradeSpeedTank() {
			// Each upgrade adds 0.25 to the fill and the base price to the next price: speed costs
			// 500, then 1000, then 1500, and shows 2000 once full.
			speed += 0.25f;
			speedprice += 500;
			PlayerPrefs.SetFloat("SpeedTank",speed);
			PlayerPrefs.SetInt("SpeedPrice",speedprice);
			PlayerPrefs.Save();
			//Upgrades the player car speed too
			GameConstant.PlayerCarProperties.UpgradeSpeed();
			Debug.Log(speed);
		}

		/// <summary>
		/// Engine prices step 700, 1400, 2100, so the three upgrades cost 4200 in all.
		/// </summary>
		public static void UpgradeEngineTank() {
			engine += 0.25f;
			engineprice += 700;
			PlayerPrefs.SetInt("EnginePrice",engineprice);
			PlayerPrefs.SetFloat("EngineTank",engine);
			PlayerPrefs.Save();
			GameConstant.PlayerCarProperties.UpgradeEngine();
		}

		/// <summary>
		/// Nitrous prices step 400, 800, 1200.
		/// </summary>
		public static void UpgradeNitrousTank() {
			nitro+= 0.25f;
			nitroprice += 400;
			PlayerPrefs.SetInt("NitrousPrice",nitroprice);
			PlayerPrefs.SetFloat("NitrousTank",nitro);
			PlayerPrefs.Save();
			GameConstant.PlayerCarProperties.UpgradeNitrous();
		}

		/// <summary>
		/// Brake prices step 300, 600, 900.
		/// </summary>
		public static void UpgradeBrakeTank() {
			brakeprice+= 300;
			brake+=0.25f;
			PlayerPrefs.SetInt("BrakePrice",brakeprice);
			PlayerPrefs.SetFloat("BrakeTank",brake);
			PlayerPrefs.Save();
			GameConstant.PlayerCarProperties.UpgradeBrake();
		}
	}



	/// <summary>
	/// Methods above use several of these keys as literal strings ("UnLockedLevels", "RateUS",
	/// "UnlockedCars"), so a renamed constant must also be renamed there.
	/// </summary>
	public static class Tags {

		public const string TopSpeed				= "TopSpeed";
		public const string EngineTorque			= "EngineTorque";
		public const string Brake			= "Brake";
		public const string Boost			= "Boost";
		public const string Nitrous		 	= "Nitrous";
		public const string SpeedTank 		= "SpeedTank";
		public const string EngineTank		= "EngineTank";
		public const string BrakeTank		= "BrakeTank";
		public const string NitrousTank		= "NitrousTank";
		public const string SpeedPrice		= "SpeedPrice";
		public const string EnginePrice		= "EnginePrice";
		public const string BrakePrice		= "BrakePrice";
		public const string NitrousPrice	= "NitrousPrice";
		public const string Car1			= "Car1";
		public const string Car2			= "Car2";
		public const string Car3			= "Car3";
		public const string Car4			= "Car4";
		public const string UnLockedLevels 	= "UnLockedLevels";
		public const string Coins			= "Coins";
		public const string ISFirstTime		= "ISFirstTime";
		public const string UnlockedCars	= "UnlockedCars";

		public const string Error_LessMoney	= "You do not have enough money to install";
		public const string Error_Full		= "Installation is full";
		public const string Error_LockedLevelSelected = "Sorry ! This Level is Locked";

		public const string WiningLevel		= "Congratulations ! You have unlocked the new level";
		public const string LostLevel		= "Oops ! You lost";

		public const string RateUS = "RateUS";

		/// <summary>
		/// All four prices are 0 until setcarprices runs, which DefaultPlayerProperties does on
		/// every call.
		/// </summary>
		public static int[] carsprice = new int[4];

		public static void setcarprices() {
			carsprice [0] = 500;
			carsprice [1] = 800;
			carsprice [2] = 1200;
			carsprice [3] = 1500;
		}
	}

	public static class LevelProperties {
		/// <summary>
		/// Sized from TotalLevels when LevelProperties first initialises; a level's lap and
		/// opponent entries stay 0 until that level is synchronized, while prices are all filled by
		/// every synchronize.
		/// </summary>
		public static int[] LevelPrice    =  new int[TotalLevels];
		public static int[] NoOfLaps 	  =  new int[TotalLevels];
		public static int[] NoOfOpponents =  new int[TotalLevels];
	

		public static void setLevelPrice() {
			for (int i = 0; i < TotalLevels; i++) {
				// Level n costs 300 × n, so level 1 costs 300 and level 10 costs 3000.
				LevelPrice [i] = 300 * ( i + 1);
			}
		}
			

		/// <summary>
		/// Only the entry for the given level is written; a level outside 1 to 10 changes nothing.
		/// </summary>
		public static void setNoOfOpponents(int level) {
			switch(level) {
			case 1: 
				NoOfOpponents[level-1] = 2;
				break;
			case 2: 
				NoOfOpponents[level-1] = 2;
				break;
			case 3: 
				NoOfOpponents[level-1] = 3;
				break;
			case 4: 
				NoOfOpponents[level-1] = 4;
				break;
			case 5: 
				NoOfOpponents[level-1] = 5;
				break;
			case 6: 
				NoOfOpponents[level-1] = 2;
				break;
			case 7: 
				NoOfOpponents[level-1] = 3;
				break;
			case 8: 
				NoOfOpponents[level-1] = 4;
				break;
			case 9: 
				NoOfOpponents[level-1] = 2;
				break;
			case 10: 
				NoOfOpponents[level-1] = 5;
				break;

		}

		}

		/// <summary>
		/// For levels 1 to 10, laps run 1, 2, 3, 4, 5, 2, 3, 4, 1, 5, each written only at index
		/// level-1.
		/// </summary>
		public static void setNoOfLaps(int level) {
			switch(level) {
			case 1: 
				NoOfLaps[level-1] = 1;
				break;
			case 2: 
				NoOfLaps[level-1] = 2;
				break;
			case 3: 
				NoOfLaps[level-1] = 3;
				break;
			case 4: 
				NoOfLaps[level-1] = 4;
				break;
			case 5: 
				NoOfLaps[level-1] = 5;
				break;
			case 6: 
				NoOfLaps[level-1] = 2;
				break;
			case 7: 
				NoOfLaps[level-1] = 3;
				break;
			case 8: 
				NoOfLaps[level-1] = 4;
				break;
			case 9: 
				NoOfLaps[level-1] = 1;
				break;
			case 10: 
				NoOfLaps[level-1] = 5;
				break;

		}
		}
	}
}
