/*
 * Keeps the game state that outlives scene loads: run status and menu name, the current run's
 * score and pickups, and the unlock, score and medal arrays that GamePrefs reads and writes. Start
 * keeps a single instance alive across loads and opens the title scene. startMission resets the
 * run and finds the scene's Clock and Boarder, and Update then watches for the clock reaching zero
 * to grade the run, pay tokens, record best scores and unlock the next mission. Shop and equip
 * methods change per-item codes in boards, outfits and grabs, and retexture or animate preview
 * objects found by name.
 */
using UnityEngine;
using System;

[Serializable]
public class GameControl : MonoBehaviour {
	/// <summary>
	/// Status 1 is a live run: the menu object is hidden, score and pickups count and the end check
	/// runs. Status 2 is the finished state in which endCounter grows, and startMission sets 0.
	/// </summary>
	public int status = 0;
	public String menu = "splash";
	public bool showFPS = true;
	public AudioClip soundBonus;
	
	//mission status
	public int activeMission = 0;	
	public String missionBrief = "Mission 1";
	public int missionScore = 0;
	public int missionPickups = 0;
	public int targetScore = 0;
	public int targetPickups = 0;
	public float endCounter = 0;
	public String endMessage;
	public bool endUnlocked = false;
	public int endMedal = 0;
	public String endMedalTip;
	public bool endHighest = false;
	
	//game unlocks
	public int tokens;
	/// <summary>
	/// Per-item codes: in boards and outfits, 10 marks the equipped item and 1 an owned one. In
	/// grabs, 10, 20, 30 and 40 mark the grab equipped in slots 0 to 3.
	/// </summary>
	public int[] missions;
	public int[] boards;
	public int[] outfits;
	public int[] grabs;
	
	//game prefs
	public int[] scores;
	/// <summary>
	/// One entry per mission: 1 gold, 2 silver, 3 bronze and 0 none, as graded in Update.
	/// </summary>
	public int[] medals;
	public String backMenu = "title";
	public Texture[] boardTextures;
	public Texture[] outfitTextures;
	public int activeOutfit = 0;
	public int activeBoard = 0;
	public int activeIntro = 0;
	public String[] activeGrabs;
	public int gameSlot = 0;
	public String [] outfitNames;
	public String [] grabNames;
	public String [] missionNames;
	public String [] introNames;
	public int[] boardPrices;
	public int[] outfitPrices;
	public int[] grabPrices;
	public String hintMessage ="";
	public int hintCounter =0;
	public int bonusStartMultiplier = 1;
	public String bonusGrab = "";
	public String missionWord = "CRAZY";
	public bool showLetters = false;
	public bool allGold = false;
	private float infoTimer;
	private Clock clock;
	private GameObject menuControl;
	private Boarder boarder;	
	
	public void  Start (){
		// Only a lone instance survives; any extra copy found here destroys itself.
		GameControl[] c = FindObjectsOfType(typeof(GameControl)) as GameControl[];
		if (c.Length > 1) {
			Debug.Log("Did not init GameControl");
			Destroy(gameObject);
			// The engine destroys it only after this frame's Updates, which need menuControl.
			enabled = false;
		} else {
			DontDestroyOnLoad(this);
			
			// only for iPhone
			iPhoneSettings.verticalOrientation = false;
			iPhoneSettings.screenCanDarken = false;
		
			infoTimer = Time.time;
					
			menuControl = GameObject.FindWithTag("MenuControl");
					
			Application.LoadLevel("title");
		}
	}
	
	public void Update() {
		if (status == 1)
			menuControl.active = false;
		else
			menuControl.active = true;
			
		// Counts down once per frame. showHint sets it to 90, so it stays positive for 90 frames
		// and then keeps falling below zero.
		hintCounter--;
		
		//update status time
		if (status == 2)
			endCounter += Time.deltaTime;
		
		//mission end check
		if (clock != null && clock.gameClock == 0 && status == 1 && !(boarder.myAction == "inair") && !(boarder.myAction == "grab")) {
			// Entered once per run: the clock is at zero, the run is live, and the boarder is
			// neither in the air nor grabbing, so a jump under way when time runs out lands first.
			// Setting status to 2 stops this block from repeating.
			status = 2;
			endCounter = 0;
			menu = "win";
			endMessage = "";
			
			//check to see if mission reqs are met
			if (targetScore > 0 && missionScore < targetScore) {
				// Both targets are checked, so a run that misses both gets both lines in
				// endMessage; a target of 0 is never required.
				menu = "lose";
				endMessage += ("You need to score: " + targetScore + "\n(you scored "+missionScore+")\n");
			}
			// Looked up here because pickupName and the medal thresholds come from the scene's
			// MissionControl.
			MissionControl missionControl = FindObjectOfType(typeof(MissionControl)) as MissionControl;
			if (targetPickups > 0 && missionPickups < targetPickups) {
				menu = "lose";
				endMessage += ("You need " + targetPickups + " " + missionControl.pickupName + "\n(you had "+missionPickups+")\n");
			}
			if (menu == "win") {
				tokens += missionScore;
				
				endMessage = "";
				endMedalTip = "";
				endMedal = 0;
				// Thresholds are tested from gold down. For example, with gold at 5000 and silver
				// at 3000, a score of 4000 gives endMedal 2 and a tip naming 5000; below bronze
				// the medal stays 0 with no tip.
				if (missionScore >= missionControl.goldScore) {
					endMedal = 1;
				} else if (missionScore >= missionControl.silverScore) {
					endMedal = 2;
					endMedalTip = "Gold Medal at " + missionControl.goldScore;
				} else if (missionScore >= missionControl.bronzeScore) {
					endMedal = 3;
					endMedalTip = "Silver Medal at " + missionControl.silverScore;
				}
				
				endHighest = false;
				// Only a strictly higher score replaces the best, and the run's medal is stored
				// along with it.
				if (scores[activeMission] < missionScore) {
					scores[activeMission] = missionScore;
					medals[activeMission] = endMedal;
					endHighest = true;
				}
				endUnlocked = false;
				int nextMission = activeMission + 1;
				// Unlocks only indexes below missionNames.Length-1. With 10 names, finishing
				// mission 7 unlocks 8, but finishing mission 8 unlocks nothing; endUnlocked is set
				// only when the entry was still 0.
				if (nextMission < missionNames.Length-1) {
					if (missions[nextMission] == 0) {
						endUnlocked = true;
						missions[nextMission] = 1;
					}
				}
			}
			Time.timeScale = 1;
		}
	}
	
	/// <summary>
	/// True only when every medals entry is 1; an empty array also gives true.
	/// </summary>
	public bool checkGold () {
		bool ok = true;
		for (int i=0; i<medals.Length; i++) {
			if (medals[i] != 1) 
				ok = false;
		}
		return ok;
	}
	
	/// <summary>
	/// Steps through win, winMedal, winHighest, winUnlocked and winFinal. A stage with nothing to
	/// show calls this again to skip it: with no medal, no new best but an unlock, one call from
	/// win ends on winUnlocked and plays the sound once. Any other menu value goes to winFinal.
	/// </summary>
	public void  NextWinMenu (){
		if (menu == "win") {
			endCounter = 0;
			menu = "winMedal";
			if (endMedal == 0) 
				NextWinMenu();
			else
				audio.PlayOneShot(soundBonus);
		} else if (menu == "winMedal") {
			endCounter = 0;
			menu = "winHighest";
			if (!endHighest) 
				NextWinMenu();
			else
				audio.PlayOneShot(soundBonus);
		} else if (menu == "winHighest") {
			endCounter = 0;
			menu = "winUnlocked";
			if (!endUnlocked) 
				NextWinMenu();
			else
				audio.PlayOneShot(soundBonus);
		} else {
			menu = "winFinal";
		}
	}
	
	/// <summary>
	/// On the title scene this also fades in and grants the all-gold bonus once, equipping board 12
	/// and outfit 12 and marking grab 15 owned; allGold then stays true, so the bonus is not
	/// repeated.
	/// </summary>
	public void  startMission (){
		status = 0;	
		Time.timeScale = 1;
		AudioListener.volume = 1;		
		
		if (Application.loadedLevelName == "title") {		
			FadeInOut fade = FindObjectOfType(typeof(FadeInOut)) as FadeInOut;
			fade.fadeIn();		
			if (!allGold && checkGold()) {
				allGold = true;
				menu = "goldbonus";
				updateBoard(12);
				updateOutfit(12);
				grabs[15] = 1;
			} else {
				menu = backMenu;			
			}
			showIntro();
		}
		
		// get description		
		missionScore = 0;
		missionPickups = 0;
		getBriefing();
				
		// get targets
		clock = FindObjectOfType(typeof(Clock)) as Clock;
		boarder = FindObjectOfType(typeof(Boarder)) as Boarder;	
		
		// previews
		previewOutfit(activeOutfit);
		previewBoard(activeBoard);
		initGrabs();
	}
	
	/// <summary>
	/// Order matters: the current slot's data is saved to the old file before gameSlot changes,
	/// WriteSlot then records the new slot and points filePath at its file, and ReadPrefs loads
	/// from it.
	/// </summary>
	public void loadSlot (int whichSlot) {
		GamePrefs gamePrefs = FindObjectOfType(typeof(GamePrefs)) as GamePrefs;			
		if (gamePrefs) {
			gamePrefs.WritePrefs();			
			gameSlot = whichSlot;
			gamePrefs.WriteSlot();
			gamePrefs.ReadPrefs();
		}
		
		previewOutfit(activeOutfit);
		previewBoard(activeBoard);
		initGrabs();
	}
	
	public void unpause() {		
		status = 1;	
		Time.timeScale = 1;
		AudioListener.volume = 1;
		menu = "pause";
	}
	
	public void getBriefing() {
		if (Application.loadedLevelName == "freeroam")
			missionBrief = "Free Ride:\n\nEndless practice slope\nPress pause when done";
		
	}
	
	public void updateScore(int howMuch) {
		if (status == 1) {		
			missionScore += howMuch;
		}
	}
	
	public void updatePickups(int howMuch) {
		if (status == 1) {		
			missionPickups += howMuch;
		}
	}
	
	/// <summary>
	/// Progress is saved before leaving. On the title scene the scene name is handed to the fade
	/// object instead of being loaded directly.
	/// </summary>
	public void nextScene(String whichScene) {			
		GamePrefs gamePrefs = FindObjectOfType(typeof(GamePrefs)) as GamePrefs;			
		if (gamePrefs)
			gamePrefs.WritePrefs();
		if (Application.loadedLevelName == "title") {		
			FadeInOut fade = FindObjectOfType(typeof(FadeInOut)) as FadeInOut;
			fade.fadeOut(whichScene);		
		} else {
			Application.LoadLevel(whichScene);
		}
	}
	
	
	public void buyOutfit(int whichID) {
		tokens -= outfitPrices[whichID];
		updateOutfit(whichID);
	}
	

	/// <summary>
	/// The previous item drops back to owned (1) and the new one gets 10, so the single 10 moves to
	/// the active item.
	/// </summary>
	public void updateOutfit(int whichID) {	
		outfits[activeOutfit] = 1;
		activeOutfit = whichID;
		outfits[activeOutfit] = 10;			

		previewOutfit(activeOutfit);
	}
	

	/// <summary>
	/// Also sets activeIntro to the outfit id, so the intro animation on CrazyBoarder follows the
	/// outfit; introNames needs an entry for each outfit index.
	/// </summary>
	public void previewOutfit(int whichID) {
		GameObject player1;
        player1 = GameObject.Find("SnowBoarder");	   
        player1.renderer.material.mainTexture = outfitTextures[whichID];
        
        activeIntro = whichID;
        showIntro();
	}
	
	public void showIntro() {
		GameObject player1;
        player1 = GameObject.Find("CrazyBoarder");	   
        player1.animation.CrossFade(introNames[activeIntro], 0.1f);
	}
	

	public void buyGrab(int whichID) {
		tokens -= grabPrices[whichID];
		grabs[whichID] = 1;	
	}
	

	/// <summary>
	/// Every grab whose name matches the slot's current name falls back to 1. The new grab then
	/// gets code (slot+1)*10, so slot 2 gives 30.
	/// </summary>
	public void updateGrab(int whichID, int whichSlot) {		
		//unequip old
		int g = 0;
		foreach (String grabName in grabNames) {
			if (grabName == activeGrabs[whichSlot])
				grabs[g] = 1;
			g++;
		}	
		//equip new
		activeGrabs[whichSlot] = grabNames[whichID];
		grabs[whichID] = (whichSlot+1)*10;
		
	}
	
	
	public void showGrab(int whichID) {
		GameObject player1;
        player1 = GameObject.Find("CrazyBoarder");	   
        player1.animation.CrossFade(grabNames[whichID], 0.5f);
	}
	
	public void showGrabByName(string whichName) {
		GameObject player1;
        player1 = GameObject.Find("CrazyBoarder");	   
        player1.animation.CrossFade(whichName, 0.5f);
	}
	
	public void showHint() {
		hintCounter = 90;
	}
	
	/// <summary>
	/// Rebuilds activeGrabs from the codes in grabs. A slot with no matching code keeps its old
	/// name, and if two grabs share a code the later index wins.
	/// </summary>
	public void initGrabs() {
		int g = 0;
		foreach (int grab in grabs) {
			if (grab == 10) 
				activeGrabs[0] = grabNames[g];
			else if (grab == 20)
				activeGrabs[1] = grabNames[g];
			else if (grab == 30)
				activeGrabs[2] = grabNames[g];
			else if (grab == 40)
				activeGrabs[3] = grabNames[g];
			g++;
		}	
		
	}
	

	/// <summary>
	/// Same swap as updateOutfit, using the boards codes.
	/// </summary>
	public void updateBoard(int whichID) {
		boards[activeBoard] = 1;
		activeBoard = whichID;
		boards[activeBoard] = 10;
		
		previewBoard(activeBoard);
	}
	

	public void previewBoard(int whichID) {
		GameObject player1;
        player1 = GameObject.Find("Board");	   
        player1.renderer.material.mainTexture = boardTextures[whichID];
	}
	
	public void buyBoard(int whichID)
	{
		tokens -= boardPrices[whichID];
		updateBoard(whichID);
	}
	
	public void resetAll() {
		GamePrefs gamePrefs = FindObjectOfType(typeof(GamePrefs)) as GamePrefs;			
		if (gamePrefs)
			gamePrefs.ResetPrefs();
		activeBoard = 0;
		activeOutfit = 0;
		activeIntro = 0;
		
		previewOutfit(activeOutfit);
		previewBoard(activeBoard);
		initGrabs();
	}
	
	public void unlockAll() {
		GamePrefs gamePrefs = FindObjectOfType(typeof(GamePrefs)) as GamePrefs;			
		if (gamePrefs)
			gamePrefs.UnlockPrefs();		
		
		previewOutfit(activeOutfit);
		previewBoard(activeBoard);
		initGrabs();
	}
}
