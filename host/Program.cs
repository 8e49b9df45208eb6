// Does Unity's part for the game's scripts: builds the three scenes in code, as their scene files
// would hold them, runs frames of 1/30 s and takes typed clicks (see README.md).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Runs the game's scripts as a console program with no engine. It registers the three scene names
// and the Build method with SceneManager, loads the splash scene, then reads one command per line
// from standard input until it ends. "look" prints every shown object; "wait N" runs N seconds of
// 1/30 s frames; "object method [argument]" calls a public method by reflection, then runs one
// frame. Each time Engine.Load applies a pending scene, Build and its helpers refill
// Engine.objects and wire the fields each script reads. Invariant culture makes "wait 0.9" parse,
// and "fill 0.25" print, with a dot on any machine.
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
SceneManager.scenesInBuild = new[] { "Splash", "CarMenu", "CarRace 1" };
SceneManager.build = Build;
// LoadScene only sets SceneManager.pending. Engine.Load applies it now, so the first frame already
// runs the splash objects rather than an empty scene.
SceneManager.LoadScene (SceneManager.scenesInBuild [0]);
Engine.Load ();

string line;
while ((line = Console.ReadLine ()) != null) {
	// The line splits into at most three words, so an argument with spaces stays whole. A blank
	// line, or any one-word line other than look, does nothing.
	string[] words = line.Trim ().Split (' ', 3);
	if (words [0] == "look") {
		Look ();
	} else if (words [0] == "wait" && words.Length == 2) {
		// The frame count is seconds divided by deltaTime, rounded: "wait 0.9" gives 27 frames and
		// "wait 2.8" gives 84. Zero or a negative count runs no frame.
		for (int frame = (int)Math.Round (float.Parse (words [1]) / Time.deltaTime); frame > 0; frame--) {
			Engine.Step ();
		}
	} else if (words.Length > 1) {
		// One frame after each click lets Start, Update and any due coroutines run. It also
		// applies any scene load the method asked for before the next command.
		Click (words);
		Engine.Step ();
	}
}

static void Click (string[] words) {
	// Objects are searched in creation order, so if a name repeats, the first object made wins.
	GameObject target = Engine.objects.FirstOrDefault (o => o.name == words [0]);
	if (target == null) {
		Console.WriteLine ("No object " + words [0]);
		return;
	}
	// Components are tried in the order they were added, then the GameObject itself. So "Garage
	// SetActive true" reaches GameObject.SetActive when no script on the object has that method.
	foreach (object receiver in target.components.Append<object> (target)) {
		// Only the first public method with this name and one parameter per extra word counts.
		// words.Length - 2 is 0 or 1, so methods taking two or more parameters cannot be reached.
		MethodInfo method = receiver.GetType ().GetMethods ().FirstOrDefault (m => m.Name == words [1] && m.GetParameters ().Length == words.Length - 2);
		if (method != null) {
			try {
				// Each parameter gets the third word converted to its type, e.g. "2" to int. With
				// no parameters the argument array is empty. A failed conversion also throws
				// inside this try.
				method.Invoke (receiver, method.GetParameters ().Select (p => Convert.ChangeType (words [2], p.ParameterType)).ToArray ());
			} catch (Exception e) {
				// Invoke wraps the script's own exception in TargetInvocationException, so the
				// inner one is printed. A conversion error has no inner exception and prints
				// itself.
				Console.WriteLine (e.InnerException ?? e);
			}
			return;
		}
	}
	Console.WriteLine ("No method " + words [1] + " on " + words [0]);
}

static void Look () {
	Console.WriteLine ("Scene " + Engine.scene);
	// An object shows only if it and every parent are active, so the children of a hidden panel
	// are left out.
	foreach (GameObject shown in Engine.objects.Where (o => o.activeInHierarchy)) {
		string shows = "";
		foreach (Component component in shown.components) {
			if (component is Text text) {
				shows += " text \"" + text.text + "\"";
			} else if (component is Image image) {
				// fillAmount prints under invariant culture, e.g. " fill 0.25". The sprite part is
				// added only when a sprite is set.
				shows += " fill " + image.fillAmount + (image.sprite == null ? "" : " sprite " + image.sprite.name);
			} else if (component is RGSK.Car_Controller car) {
				shows += " boost " + car.boost + " brakeTorque " + car.brakeTorque + " topSpeed " + car.topSpeed + " engineTorque " + car.engineTorque;
			} else if (component is MaterialsScript paint) {
				shows += " texture " + paint.mat.mainTexture.name;
			}
		}
		Console.WriteLine ("  " + shown.name + shows);
	}
}

static void Build (string scene) {
	// Any name other than Splash and CarMenu builds the race scene, which is how "CarRace 1" gets
	// here.
	if (scene == "Splash") {
		Image logo = Add<Image> ("Logo");
		logo.sprite = new Sprite { name = "Logo" };
		logo.fillAmount = 0;
		Add<SplashSceen> ("Splash").Logo = logo;
	} else if (scene == "CarMenu") {
		BuildMenu ();
	} else {
		GameStartScript start = Add<GameStartScript> ("GameStart");
		start.Loading = Make ("Loading", null, false);
		start.Alert = Make ("Alert", null, false);
		GameObject opponent = Make ("OpponentCar");
		opponent.AddComponent<OpponentGameManagerScript> ().OpponentGameManager = opponent;
		opponent.AddComponent<RGSK.Car_Controller> ();
		MaterialsScript paint = Add<MaterialsScript> ("PlayerCar");
		paint.mat = new Material { name = "CarPaint" };
		// There is one texture per GameConstant.TotaMaterial, named Paint1 upward.
		paint.texture = Enumerable.Range (1, GameConstant.TotaMaterial).Select (i => new Texture { name = "Paint" + i }).ToArray ();
	}
}

static void BuildMenu () {
	GameObject sound = Make ("SoundManager");
	SoundManagerScript soundManager = sound.AddComponent<SoundManagerScript> ();
	soundManager.Music = sound.AddComponent<AudioSource> ();
	soundManager.MM = new AudioClip { name = "MM" };
	soundManager.SS = new AudioClip { name = "SS" };
	soundManager.BtnClick = new AudioClip { name = "BtnClick" };

	GameObject main = Make ("MainPanel");
	GameObject background = Make ("Background");
	// This is a one-second clip. The menu test expects it to play at speed -1 from 1 s, that is,
	// backwards from its end.
	background.AddComponent<Animation> ().clips ["New Animation"] = new AnimationState { length = 1 };
	GameObject alert = Make ("AlertDialog", null, false);
	GameObject cars = Make ("CarSelection", null, false);
	GameObject garage = Make ("Garage", null, false);
	GameObject levels = Make ("LevelSelection", null, false);
	GameObject modes = Make ("ModeSelection", null, false);
	GameObject gamePlay = Make ("GamePlay", null, false);
	gamePlay.AddComponent<GameManager> ();
	GameObject loading = Make ("Loading", null, false);
	loading.AddComponent<LoadingControllerScript> ();

	// MainPanel carries four scripts, so a click reaches the first of them, in this order, that
	// has the method.
	main.AddComponent<MainMenuController> ().ss = sound;
	main.AddComponent<MainMenuManagerScript> ();
	PlayScript play = main.AddComponent<PlayScript> ();
	play.CarSelection = cars;
	play.MainPanel = main;
	play.Background = background;
	play.SoundManager = sound;
	main.AddComponent<Exit> ().AlertDialog = alert;

	GarageControllerScript shop = garage.AddComponent<GarageControllerScript> ();
	// The tanks and texts below are children of Garage, so they show only while Garage is active.
	shop.SpeedTank = Add<Image> ("SpeedTank", garage).gameObject;
	shop.BrakeTank = Add<Image> ("BrakeTank", garage).gameObject;
	shop.EngineTank = Add<Image> ("EngineTank", garage).gameObject;
	shop.NitrousTank = Add<Image> ("NitrousTank", garage).gameObject;
	shop.Garage = garage;
	shop.ModeSelection = modes;
	shop.Go = Make ("Go", garage);
	shop.AlertDialog = Make ("GarageAlert", garage);
	shop.AlertText = Add<Text> ("GarageAlertText", shop.AlertDialog);
	shop.FullDialog = Make ("FullDialog", garage, false);
	shop.SM = sound;
	shop.CoinText = Add<Text> ("CoinText", garage);
	shop.SpeedPrice = Add<Text> ("SpeedPrice", garage);
	shop.NitrousPrice = Add<Text> ("NitrousPrice", garage);
	shop.EnginePrice = Add<Text> ("EnginePrice", garage);
	shop.BrakePrice = Add<Text> ("BrakePrice", garage);
	shop.AlertBackground = Make ("AlertBackground", garage, false);

	LevelScript level = levels.AddComponent<LevelScript> ();
	level.ModeSelection = modes;
	level.LevelSelection = levels;
	level.CarSelection = cars;
	level.Back = Make ("LevelBack", levels);
	level.Next = Make ("LevelNext", levels);
	level.Lock = Make ("Lock", levels);
	level.unlocklevel = Make ("unlocklevel", levels, false);
	level.levels = Enumerable.Range (1, GameConstant.TotalLevels).Select (i => Make ("Level" + i, levels)).ToArray ();
	level.SM = sound;
	level.Alert = Make ("LevelAlert", levels, false);
	level.AlertError = Add<Text> ("LevelAlertText", level.Alert);
	level.levelimages = Sprites ("Level", GameConstant.TotalLevels);
	level.leveImage = Add<Image> ("LevelImage", levels);
	level.leveImage.sprite = level.levelimages [0];

	ModeSelectionControllerScript mode = modes.AddComponent<ModeSelectionControllerScript> ();
	mode.GamePlay = gamePlay;
	mode.modeselectionimages = Sprites ("Mode", 3);
	mode.ModeView = Add<Image> ("ModeView", modes).gameObject;
	mode.ModeView.GetComponent<Image> ().sprite = mode.modeselectionimages [0];
	mode.Next = Make ("ModeNext", modes);
	mode.Back = Make ("ModeBack", modes);
	mode.modeheader = Sprites ("Header", 3);
	mode.LevelSelection = levels;
	mode.ModeSelection = modes;
	mode.modeheaderview = Add<Image> ("ModeHeader", modes).gameObject;
	mode.modeheaderview.GetComponent<Image> ().sprite = mode.modeheader [0];
	mode.Loading = loading;
	mode.SM = sound;
	// The stat texts sit under LevelSelection, not ModeSelection, so they show with the level
	// screen.
	mode.BoostText = Add<Text> ("BoostText", levels);
	mode.SpeedText = Add<Text> ("SpeedText", levels);
	mode.EngineTorque = Add<Text> ("EngineTorqueText", levels);
	mode.Brake = Add<Text> ("BrakeText", levels);
	mode.Nitrous = Add<Text> ("NitrousText", levels);
}

// The GameObject constructor adds the object to Engine.objects, so creation order sets both the
// print order of look and the search order of a click.
static GameObject Make (string name, GameObject parent = null, bool active = true) {
	return new GameObject (name) { parent = parent, activeSelf = active };
}

static T Add<T> (string name, GameObject parent = null) where T : Component, new () {
	return Make (name, parent).AddComponent<T> ();
}

// Names are numbered from 1: Sprites ("Mode", 3) gives Mode1, Mode2 and Mode3.
static Sprite[] Sprites (string name, int count) {
	return Enumerable.Range (1, count).Select (i => new Sprite { name = name + i }).ToArray ();
}
