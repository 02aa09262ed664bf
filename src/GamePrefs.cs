/*
 * Saves and loads GameControl's progress as text files: gameslot.txt holds the chosen slot number,
 * and snowprefs plus the slot number holds that slot's data. Awake fixes the paths; Start finds
 * GameControl and calls ReadSlot, which reads or creates the slot file and then calls ReadPrefs.
 * GameControl calls WritePrefs, WriteSlot and ReadPrefs when saving, switching slots or changing
 * scenes. Each saved section is a header line such as :scores: followed by one integer per line in
 * array order, and ResetPrefs and UnlockPrefs rebuild the arrays with fixed sizes and starting
 * values.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using System;

[Serializable]
public class GamePrefs : MonoBehaviour {
	public Hashtable myPrefHash;	
	private string docPath;
	private string filePath;
	private string fileSlotPath;
	private GameControl gameControl;
	
	public GamePrefs () {		
		myPrefHash = new Hashtable();		
		docPath = Application.dataPath;
	}
	
	/// <summary>
	/// Outside the editor, the last four characters of dataPath are replaced by Documents; in the
	/// editor, files sit directly in dataPath.
	/// </summary>
	public void  Awake (){		
		// only for devices
		if (!Application.isEditor) 
			docPath = docPath.Substring(0, docPath.Length - 4) + "Documents";
		
		fileSlotPath = docPath + "/gameslot.txt";
	}
	
	public void  Start (){
		gameControl = FindObjectOfType(typeof(GameControl)) as GameControl;
		ReadSlot();
	}
	
	/// <summary>
	/// Without a GameControl nothing is read. A missing slot file is created from the current
	/// gameSlot, and its first line must parse as an integer or int.Parse throws.
	/// </summary>
	public void ReadSlot () {
		if (!gameControl) return;
		
		if (File.Exists(fileSlotPath)) {
			StreamReader r = File.OpenText(fileSlotPath);        
	        string myLine = r.ReadLine();
	        gameControl.gameSlot = int.Parse(myLine);
	        r.Close();
	       } else {
	       	WriteSlot();
	       }
	       
		// filePath must be set here because ReadPrefs opens it.
		filePath = docPath + "/snowprefs" + gameControl.gameSlot + ".txt";
		ReadPrefs();	
	}
	
	/// <summary>
	/// Also repoints filePath at the current slot, so a later WritePrefs writes to that slot's
	/// file.
	/// </summary>
	public void WriteSlot () {		
		filePath = docPath + "/snowprefs" + gameControl.gameSlot + ".txt";
		StreamWriter w = File.CreateText(fileSlotPath);
		w.WriteLine(gameControl.gameSlot);
		w.Close();
	}
	
	/// <summary>
	/// A header line picks the target array and resets index c to 0. Every other line is parsed
	/// into the next index of that array, which must already be long enough; for tokens only the
	/// last value counts.
	/// </summary>
	public void ReadPrefs () {
		if (File.Exists(filePath)) {
			StreamReader r = File.OpenText(filePath);        
	        string myLine = r.ReadLine();
	        int c = 0;
	        string wordList = "";
	        while (myLine != null) {
	        	if (myLine == ":tokens:") {
	        		wordList = "tokens";
	        		c = 0;
	       		} else if (myLine == ":missions:") {
	       			wordList = "missions";
					c = 0;
	       		} else if (myLine == ":scores:") {
	       			wordList = "scores";	
					c = 0;
	       		} else if (myLine == ":medals:") {
	       			wordList = "medals";
					c = 0;
	       		} else if (myLine == ":boards:") {
	       			wordList = "boards";	
					c = 0;
	       		} else if (myLine == ":outfits:") {
	       			wordList = "outfits";	
	       			c = 0;
	       		} else if (myLine == ":grabs:") {
	       			wordList = "grabs";	
					c = 0;
				} else {
			       	if (wordList == "tokens") {
			       		gameControl.tokens = int.Parse(myLine);
			       	} else if (wordList == "missions") {
			       		gameControl.missions[c] = int.Parse(myLine);
			       	} else if (wordList == "scores") {
			       		gameControl.scores[c] = int.Parse(myLine);
			       	} else if (wordList == "medals") {
			       		gameControl.medals[c] = int.Parse(myLine);
			       	} else if (wordList == "boards") {
			       		gameControl.boards[c] = int.Parse(myLine);
			       		// The entry saved as 10 marks the equipped item, so the active board and
			       		// outfit are recovered from these codes rather than stored separately.
			       		if (gameControl.boards[c] == 10)
			       			gameControl.activeBoard = c;
			       	} else if (wordList == "outfits") {
			       		gameControl.outfits[c] = int.Parse(myLine);
			       		if (gameControl.outfits[c] == 10)
			       			gameControl.activeOutfit = c;
			       	} else if (wordList == "grabs") {
			       		gameControl.grabs[c] = int.Parse(myLine);
			       	} 
			       	c++;
				}        
				myLine = r.ReadLine();
			}
        	r.Close();
        } else {
        	// A missing file gives fresh defaults, which ResetPrefs also writes out.
        	ResetPrefs();
        }
        // Recomputed after every read, so startMission's all-gold bonus appears only when medals
        // become all gold after loading.
        gameControl.allGold = gameControl.checkGold();
	}
	
	/// <summary>
	/// Writes the sections in the order and format ReadPrefs parses. File.CreateText replaces any
	/// existing file.
	/// </summary>
	public void WritePrefs() {
		StreamWriter w = File.CreateText(filePath);	
		w.WriteLine(":tokens:");
		w.WriteLine(gameControl.tokens);
		w.WriteLine(":missions:");
		foreach(int myMission in gameControl.missions) {
			w.WriteLine(myMission);
		}
		w.WriteLine(":scores:");
		foreach(int myScore in gameControl.scores) {
			w.WriteLine(myScore);
		}
		w.WriteLine(":medals:");
		foreach(int myMedal in gameControl.medals) {
			w.WriteLine(myMedal);
		}		
		w.WriteLine(":boards:");
		foreach(int myBoard in gameControl.boards) {
			w.WriteLine(myBoard);
		}
		w.WriteLine(":outfits:");
		foreach(int myOutfit in gameControl.outfits) {
			w.WriteLine(myOutfit);
		}
		w.WriteLine(":grabs:");
		foreach(int myGrab in gameControl.grabs) {
			w.WriteLine(myGrab);
		}
		w.Close();
	}
	
	/// <summary>
	/// These sizes (30 missions, 13 boards and outfits, 16 grabs) set the lengths ReadPrefs later
	/// fills. Mission 0 is open, board and outfit 0 are equipped with index 1 owned, and grabs 0 to
	/// 3 fill slots 0 to 3 to match activeGrabs.
	/// </summary>
	public void ResetPrefs() {
		gameControl.tokens = 100;
		gameControl.allGold  = false;
		gameControl.missions  = new int[30];
		gameControl.missions[0] = 1;
		gameControl.scores  = new int[30];
		gameControl.medals = new int[30];
		gameControl.boards  = new int[13];
		gameControl.boards[0] = 10;
		gameControl.boards[1] = 1;
		gameControl.outfits  = new int[13];
		gameControl.outfits[0] = 10;
		gameControl.outfits[1] = 1;
		gameControl.grabs  = new int[16];
		gameControl.grabs[0] = 10;
		gameControl.grabs[1] = 20;
		gameControl.grabs[2] = 30;
		gameControl.grabs[3] = 40;
		gameControl.activeBoard = 0;
		gameControl.activeOutfit = 0;
		gameControl.activeGrabs[0] = gameControl.grabNames[0];
		gameControl.activeGrabs[1] = gameControl.grabNames[1];
		gameControl.activeGrabs[2] = gameControl.grabNames[2];
		gameControl.activeGrabs[3] = gameControl.grabNames[3];
		WritePrefs();
	}
	
	/// <summary>
	/// Opens every mission and owns all boards, outfits and grabs except the last index of each,
	/// which are the items startMission's all-gold bonus grants. Mission 0's medal is 3, so
	/// checkGold returns false afterwards.
	/// </summary>
	public void UnlockPrefs() {
		gameControl.tokens = 100000;
		gameControl.allGold  = false;
		gameControl.missions  = new int[30];
		for(int i=0; i<30; i++) 
			gameControl.missions[i] = 1;
		gameControl.medals = new int[30];
		for(int i=0; i<30; i++) 
			gameControl.medals[i] = 1;
		gameControl.medals[0] = 3;
		gameControl.scores  = new int[30];
		gameControl.boards  = new int[13];
		gameControl.boards[0] = 10;
		for(int i=1; i<13; i++) 
			gameControl.boards[i] = 1;
		gameControl.boards[12] = 0;
		gameControl.outfits  = new int[13];
		gameControl.outfits[0] = 10;
		for(int i=1; i<13; i++) 
			gameControl.outfits[i] = 1;
		gameControl.outfits[12] = 0;
		gameControl.activeBoard = 0;
		gameControl.activeOutfit = 0;
		gameControl.grabs  = new int[16];
		gameControl.grabs[0] = 10;
		gameControl.grabs[1] = 20;
		gameControl.grabs[2] = 30;
		gameControl.grabs[3] = 40;
		for(int i=4; i<16; i++) 
			gameControl.grabs[i] = 1;
		gameControl.grabs[15] = 0;
	}
}
