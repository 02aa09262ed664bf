// The host's part: builds each level's objects in code, as the engine's scenes would, with
// plain placeholder names and prices and blank textures.
using System;
using System.IO;
using UnityEngine;

public static class Levels {
	/// <summary>
	/// A clean world: registers the levels, makes the Data folder and the Documents folder beside
	/// it (where the saves go, returned), and loads splash.
	/// </summary>
	public static String Boot (String dataPath) {
		// Reset has to come first: it empties the object list and the level table, so builders
		// registered before it would be lost. It also puts time, volume, tilt and phone settings
		// back to their defaults, so every boot starts the same.
		Engine.Reset();
		Application.dataPath = dataPath;
		// The saves folder sits beside the data folder: a dataPath of /run/Data gives
		// /run/Documents.
		String documents = Path.Combine(Path.GetDirectoryName(dataPath), "Documents");
		Directory.CreateDirectory(dataPath);
		Directory.CreateDirectory(documents);
		Engine.Register("splash", Splash);
		Engine.Register("title", Title);
		// Both slope levels share one builder, and the flag adds the clock and mission settings
		// only for mission1.
		Engine.Register("mission1", () => Slope(true));
		Engine.Register("freeroam", () => Slope(false));
		// Load runs the builder at once rather than at the end of a frame, so GameControl exists
		// before the first RunFrame and loadedLevelName is already "splash".
		Engine.Load("splash");
		return documents;
	}

	static void Splash () {
		GameObject game = new GameObject("GameControl");
		game.AddComponent<AudioSource>();
		GameControl gameControl = game.AddComponent<GameControl>();
		game.AddComponent<GamePrefs>();
		gameControl.activeGrabs = new String[4];
		// Names and Prices are 1-based, so index i is named with i + 1 and costs 100 * (i + 1).
		// For example, outfit index 3 is "outfit4" at 400 tokens.
		gameControl.grabNames = Names("grab", 16);
		gameControl.grabPrices = Prices(16);
		gameControl.outfitNames = Names("outfit", 13);
		gameControl.outfitPrices = Prices(13);
		gameControl.introNames = Names("intro", 13);
		gameControl.boardPrices = Prices(13);
		gameControl.boardTextures = Textures("board", 13);
		gameControl.outfitTextures = Textures("outfit", 13);
		// The last entry is the free ride, which is not a mission to unlock.
		gameControl.missionNames = Names("Mission ", 31);
		gameControl.missionNames[30] = "Free Ride";
		// These per-mission arrays have 30 entries while missionNames has 31, so only the free
		// ride has no slot.
		gameControl.missions = new int[30];
		gameControl.scores = new int[30];
		gameControl.medals = new int[30];
		gameControl.boards = new int[13];
		gameControl.outfits = new int[13];
		gameControl.grabs = new int[16];
		gameControl.soundBonus = new AudioClip();
		gameControl.soundBonus.name = "bonus";
		new GameObject("FPSCap").AddComponent<FPSCap>();
		// Stands for the menu screens, a child of the GameControl object.
		GameObject menuControl = new GameObject("MenuControl");
		menuControl.tag = "MenuControl";
		// Marking the object persistent keeps Engine.Load from destroying it when title and the
		// slopes replace this level.
		UnityEngine.Object.DontDestroyOnLoad(menuControl);
	}

	static void Title () {
		new GameObject("Fade").AddComponent<FadeInOut>();
		Rider();
		GameObject camera = new GameObject("Main Camera");
		camera.transform.position = new Vector3(0, 1, -10);
		MenuCamera menuCamera = camera.AddComponent<MenuCamera>();
		// The camera starts at (0, 1, -10), and these four points are the spots it can be aimed
		// at.
		menuCamera.targets = new Transform[] { Target(0, 1, 0), Target(-3, 1, 0), Target(3, 2, 0), Target(0, 0, 2) };
	}

	static void Slope (bool mission) {
		if (mission) {
			// The clock starts at 60 seconds, which is 1800 frames at the engine's 30 frames a
			// second.
			new GameObject("Clock").AddComponent<Clock>().gameClock = 60;
			MissionControl missionControl = new GameObject("MissionControl").AddComponent<MissionControl>();
			missionControl.pickupName = "crates";
			missionControl.goldScore = 5000;
			missionControl.silverScore = 3000;
			missionControl.bronzeScore = 1000;
		}
		new GameObject("Player1").AddComponent<Boarder>();
		Rider();
		for (int i = 1; i <= 3; i++) {
			GameObject crate = new GameObject("HintCrate" + i);
			// The crates are placed in steps of 50 down and 100 forward: (0, -50, 100), (0, -100,
			// 200) and (0, -150, 300).
			crate.transform.position = new Vector3(0, -50 * i, 100 * i);
			crate.AddComponent<AudioSource>();
			crate.AddComponent<HintCrate>().audioPickup = new AudioClip();
		}
	}

	static void Rider () {
		// Animation takes the intro and grab previews, and the two renderers take the outfit and
		// board textures. Both slope levels and the title build this same set of objects.
		new GameObject("CrazyBoarder").AddComponent<Animation>();
		new GameObject("SnowBoarder").AddComponent<Renderer>();
		new GameObject("Board").AddComponent<Renderer>();
	}

	static Transform Target (float x, float y, float z) {
		Transform target = new GameObject("Target").transform;
		target.position = new Vector3(x, y, z);
		return target;
	}

	static String[] Names (String prefix, int count) {
		String[] names = new String[count];
		// A count of 0 gives an empty array. Names("intro", 2) gives "intro1" and "intro2".
		for (int i = 0; i < count; i++)
			names[i] = prefix + (i + 1);
		return names;
	}

	static int[] Prices (int count) {
		int[] prices = new int[count];
		for (int i = 0; i < count; i++)
			prices[i] = 100 * (i + 1);
		return prices;
	}

	static Texture[] Textures (String prefix, int count) {
		Texture[] textures = new Texture[count];
		for (int i = 0; i < count; i++) {
			// A blank texture carries only its name, which is all that checks of
			// material.mainTexture can compare.
			textures[i] = new Texture();
			textures[i].name = prefix + (i + 1);
		}
		return textures;
	}
}
