/*
 * Drives the garage upgrade screen. Start loads the saved tank fills and prices into
 * GameConstant.GarageProperties and shows them with the coin total. Each upgrade button first
 * checks whether the tank is full and whether the player can afford it. A purchase subtracts the
 * current price from the shared coins and calls the matching Upgrade*Tank method, which raises the
 * fill, price and car stat and saves them; it then saves the coins and refreshes the bar and
 * labels. A full tank or short balance instead opens a dialog and hides the Go button until that
 * dialog's button closes it.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Keeps no data of its own; every value shown comes from GameConstant statics, and the public
/// fields are the UI objects it updates.
/// </summary>
public class GarageControllerScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// SM must carry a SoundManagerScript, and every handler here fetches it the same way.
		SM.GetComponent<SoundManagerScript> ().SoundToPlay ("SS");

		// Must run before the labels are filled, because the fields still hold their initializer
		// values until it loads the saved ones.
		GameConstant.GarageProperties.Synchronize();
		SpeedPrice.text 	= GameConstant.GarageProperties.speedprice.ToString();
		NitrousPrice.text 	= GameConstant.GarageProperties.nitroprice.ToString();
		EnginePrice.text	= GameConstant.GarageProperties.engineprice.ToString();
		BrakePrice.text 	= GameConstant.GarageProperties.brakeprice.ToString();

		// Coins is not reloaded here; it shows whatever PlayerProperties last loaded or changed.
		CoinText.text 		= GameConstant.PlayerProperties.Coins.ToString();
		SpeedTank.GetComponent<Image>().fillAmount = GameConstant.GarageProperties.speed;
		BrakeTank.GetComponent<Image>().fillAmount = GameConstant.GarageProperties.brake;
		EngineTank.GetComponent<Image>().fillAmount = GameConstant.GarageProperties.engine;
		NitrousTank.GetComponent<Image>().fillAmount = GameConstant.GarageProperties.nitro;
		// The alert starts hidden, while FullDialog and AlertBackground keep their scene state.
		AlertDialog.SetActive (false);
	
	}

	public GameObject SpeedTank;
	public GameObject BrakeTank;
	public GameObject EngineTank;
	public GameObject NitrousTank;

	public GameObject Garage;
	public GameObject ModeSelection;
	public GameObject Go;
	public Text AlertText;


	public GameObject AlertDialog;
	public GameObject FullDialog;
	public GameObject SM;
	public Text CoinText;

	public Text SpeedPrice;
	public Text NitrousPrice;
	public Text EnginePrice;
	public Text BrakePrice;

	public GameObject AlertBackground;

	// Update is called once per frame
	void Update () {
	
	}

	public void OnSpeedClick() {
		SM.GetComponent<SoundManagerScript> ().SoundToPlay ("BtnClick");
		// if Speed is maxiumum display a message that u cannot upgrade furthur
		if (GameConstant.GarageProperties.speed == 1) {
			FullDialog.SetActive (true);
			Go.SetActive (false);
			AlertBackground.SetActive (true);
		}

		// Performs the upgrade
		else {
			// The price is checked and deducted before UpgradeSpeedTank raises it. Example: with
			// 1000 coins and a price of 500, the player is left with 500 coins and a price of
			// 1000, so the next click fails this check and shows the alert.
			if(GameConstant.GarageProperties.speedprice<=GameConstant.PlayerProperties.Coins) {
			GameConstant.PlayerProperties.Coins -= GameConstant.GarageProperties.speedprice;
			GameConstant.GarageProperties.UpgradeSpeedTank();
			// Coins are saved after the upgrade here but before it in the other handlers; either
			// way both are written before the handler returns.
			GameConstant.PlayerProperties.SavePlayerProperties();
			// this logic will give the image on upgrading the speed 
			SpeedTank.GetComponent<Image>().fillAmount = GameConstant.GarageProperties.speed;
			CoinText.text = GameConstant.PlayerProperties.Coins.ToString();
			updateprices();
			} else {
				AlertBackground.SetActive(true);
				Go.SetActive(false);
				AlertText.text = GameConstant.Tags.Error_LessMoney;
				AlertDialog.SetActive(true);
			}
		}
	
	}

	public void OnBrakeClick() {
		SM.GetComponent<SoundManagerScript> ().SoundToPlay ("BtnClick");
		// An exact comparison with 1 works because fills only move in exact 0.25 steps.
		if (GameConstant.GarageProperties.brake == 1) {
			FullDialog.SetActive (true);
			Go.SetActive (false);
			AlertBackground.SetActive (true);

		} else {
			// Same purchase path as speed, using the brake prices 300, 600 and 900.
			if(GameConstant.GarageProperties.brakeprice<=GameConstant.PlayerProperties.Coins) {
			GameConstant.PlayerProperties.Coins -= GameConstant.GarageProperties.brakeprice;
			GameConstant.PlayerProperties.SavePlayerProperties();
			GameConstant.GarageProperties.UpgradeBrakeTank();
			BrakeTank.GetComponent<Image>().fillAmount = GameConstant.GarageProperties.brake;
			CoinText.text = GameConstant.PlayerProperties.Coins.ToString();
				updateprices();
			} else {
				AlertBackground.SetActive(true);
				Go.SetActive(false);
				AlertText.text = GameConstant.Tags.Error_LessMoney;
				AlertDialog.SetActive(true);
			}

		}
	}

	public void OnEngineClick() {
		SM.GetComponent<SoundManagerScript> ().SoundToPlay ("BtnClick");
		if (GameConstant.GarageProperties.engine == 1) {
			FullDialog.SetActive (true);
			Go.SetActive (false);
			AlertBackground.SetActive (true);
			// The early return does the same job as the else used by the speed and brake handlers.
			return;
		}
		if(GameConstant.GarageProperties.engineprice<=GameConstant.PlayerProperties.Coins) {
			GameConstant.PlayerProperties.Coins -= GameConstant.GarageProperties.engineprice;
			GameConstant.PlayerProperties.SavePlayerProperties();
		GameConstant.GarageProperties.UpgradeEngineTank();
		EngineTank.GetComponent<Image>().fillAmount = GameConstant.GarageProperties.engine;
		CoinText.text = GameConstant.PlayerProperties.Coins.ToString();
			updateprices();
		} else {
			Go.SetActive(false);
			AlertText.text = GameConstant.Tags.Error_LessMoney;
			AlertDialog.SetActive(true);
			AlertBackground.SetActive(true);
		}

	}

	public void OnNitrousClick() {
		SM.GetComponent<SoundManagerScript> ().SoundToPlay ("BtnClick");
		if (GameConstant.GarageProperties.nitro == 1) {
			AlertBackground.SetActive(true);
			FullDialog.SetActive (true);
			Go.SetActive (false);
			return;
		}
		if(GameConstant.GarageProperties.nitroprice<=GameConstant.PlayerProperties.Coins) {
			GameConstant.PlayerProperties.Coins -= GameConstant.GarageProperties.nitroprice;
			GameConstant.PlayerProperties.SavePlayerProperties();
			GameConstant.GarageProperties.UpgradeNitrousTank();
			NitrousTank.GetComponent<Image>().fillAmount = GameConstant.GarageProperties.nitro;
			CoinText.text = GameConstant.PlayerProperties.Coins.ToString();
			updateprices();
		} else {
			AlertBackground.SetActive(true);
			Go.SetActive(false);
			AlertText.text = GameConstant.Tags.Error_LessMoney;
			AlertDialog.SetActive(true);
		}

	}

	// activates the mode selection screen
	public void OnGo() {
		// Switches panels inside this scene instead of loading a new one.
		SM.GetComponent<SoundManagerScript> ().SoundToPlay ("BtnClick");
		Garage.SetActive (false);
		ModeSelection.SetActive (true);
	}

	/// <summary>
	/// Undoes what a failed purchase showed and brings back the Go button.
	/// </summary>
	public void OnAlertOkay() {
		AlertBackground.SetActive(false);
		SM.GetComponent<SoundManagerScript> ().SoundToPlay ("BtnClick");
		AlertDialog.SetActive (false);
		Go.SetActive (true);

	}

	/// <summary>
	/// Closes the full-tank dialog; unlike OnAlertOkay, it plays no click sound.
	/// </summary>
	public void OnFullDialog() {
		AlertBackground.SetActive (false);
		FullDialog.SetActive (false);
		Go.SetActive (true);

	}

	/// <summary>
	/// Called after every purchase because each upgrade raises that item's price; it also rewrites
	/// the coin text the caller has already set.
	/// </summary>
	private void updateprices() {
		SpeedPrice.text 	= GameConstant.GarageProperties.speedprice.ToString();
		NitrousPrice.text 	= GameConstant.GarageProperties.nitroprice.ToString();
		EnginePrice.text	= GameConstant.GarageProperties.engineprice.ToString();
		BrakePrice.text 	= GameConstant.GarageProperties.brakeprice.ToString();
		CoinText.text = GameConstant.PlayerProperties.Coins.ToString();
	}
}
