/*
 * Drives missions and scene changes through GameControl. After World.Ride starts a level, the
 * tests set the clock, score, status or player position directly and step frames. They then check
 * the medals, tokens, end texts, crate pickups and level loads. Status 1 is riding, which the
 * clock needs in order to count down, and status 2 follows the end of a mission.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class MissionTests {
	[Fact]
	public void FramesHideTheMenuOnlyWhileRidingAndCountTheHintAndEnd () {
		GameControl game = World.Ride("mission1");
		GameObject menuControl = GameObject.FindWithTag("MenuControl");
		game.showHint();
		World.Frames(1);
		Assert.False(menuControl.active);
		Assert.Equal(89, game.hintCounter);
		game.status = 2;
		World.Frames(3);
		Assert.True(menuControl.active);
		// Three frames of 1/30 second each give 0.1, so endCounter counts seconds.
		Assert.Equal(0.1f, game.endCounter, 3);
	}

	[Fact]
	public void StartMissionOnTitleFadesInResetsAndPreviews () {
		World.Boot();
		GameControl game = World.Game();
		game.missionScore = 500;
		game.startMission();
		// On title, startMission sets the cover fully opaque at once, ready to fade in.
		Assert.Equal(1, World.Find<FadeInOut>().opacity);
		Assert.Equal("title", game.menu);
		Assert.Equal(0, game.missionScore);
		Assert.Equal("intro1", GameObject.Find("CrazyBoarder").animation.played[0]);
		Assert.Equal("outfit1", GameObject.Find("SnowBoarder").renderer.material.mainTexture.name);
		Assert.Equal(new[] { "grab1", "grab2", "grab3", "grab4" }, game.activeGrabs);
	}

	[Fact]
	public void FreeRideBriefsAndUnpauseRides () {
		GameControl game = World.Ride("freeroam");
		Assert.StartsWith("Free Ride:", game.missionBrief);
		Assert.Equal(1, game.status);
		Assert.Equal("pause", game.menu);
		Assert.Equal(1, AudioListener.volume);
	}

	[Fact]
	public void GoldBonusIsGrantedOnceAndNotAfterAReload () {
		World.Boot();
		GameControl game = World.Game();
		Array.Fill(game.medals, 1);
		game.startMission();
		Assert.Equal("goldbonus", game.menu);
		// Index 12 is the last of the 13 boards and outfits, and grab 15 is the last of the 16
		// grabs. These are the items the gold bonus grants.
		Assert.Equal(new[] { 12, 12, 1 }, new[] { game.activeBoard, game.activeOutfit, game.grabs[15] });
		game.startMission();
		Assert.Equal("title", game.menu);
		// Reloading the slot reads the saved record of the bonus, so a reload does not grant it
		// again.
		game.loadSlot(0);
		game.startMission();
		Assert.Equal("title", game.menu);
	}

	[Fact]
	public void CrateIsPickedUpWhileRidingAndComesBack () {
		GameControl game = World.Ride("mission1");
		GameObject crate = GameObject.Find("HintCrate1");
		Vector3 place = crate.transform.position;
		float angle = crate.transform.localEulerAngles.y;
		World.Frames(30);
		// Thirty frames turn the crate 90 degrees, so it spins at 90 degrees a second.
		Assert.Equal((angle + 90) % 360, crate.transform.localEulerAngles.y, 1);
		GameObject.Find("Player1").transform.position = place;
		World.Frames(1);
		Assert.Equal(new[] { 1000, 1 }, new[] { game.missionScore, game.missionPickups });
		Assert.Single(crate.audio.played);
		// A picked-up crate is dropped 2000 units and is back in place within 200 frames.
		Assert.Equal(place.y - 2000, crate.transform.position.y);
		GameObject.Find("Player1").transform.position = Vector3.zero;
		World.Frames(200);
		Assert.Equal(place.y, crate.transform.position.y);
		game.status = 0;
		GameObject.Find("Player1").transform.position = place;
		World.Frames(1);
		// With status 0 the player stands on the crate but scores nothing.
		Assert.Equal(1000, game.missionScore);
	}

	[Fact]
	public void ClockAtZeroEndsTheMissionOnceTheRiderLands () {
		GameControl game = World.Ride("mission1");
		World.Find<Clock>().gameClock = 2;
		Boarder boarder = World.Find<Boarder>();
		boarder.myAction = "inair";
		game.updateScore(4000);
		// A 2-second clock needs 60 frames to reach 0. The mission still does not end while the
		// rider is "inair".
		World.Frames(62);
		Assert.Equal(0, World.Find<Clock>().gameClock);
		Assert.Equal(1, game.status);
		boarder.myAction = "";
		World.Frames(1);
		// Tokens of 4100 are the 100 starting tokens plus the 4000 score. Medal codes from these
		// tests are 1 gold, 2 silver, 3 bronze and 0 none, and missions[1] = 1 unlocks the next
		// mission.
		Assert.Equal(new[] { 2, 4100, 2, 4000, 1 }, new[] { game.status, game.tokens, game.endMedal, game.scores[0], game.missions[1] });
		Assert.Equal("win", game.menu);
		Assert.Equal("Gold Medal at 5000", game.endMedalTip);
		Assert.True(game.endHighest && game.endUnlocked);
	}

	[Fact]
	public void LosesWithTheTargetsMissed () {
		GameControl game = World.Ride("mission1");
		game.targetScore = 5000;
		game.targetPickups = 2;
		game.updateScore(1000);
		World.Find<Clock>().gameClock = 0;
		World.Frames(1);
		Assert.Equal("lose", game.menu);
		Assert.Equal("You need to score: 5000\n(you scored 1000)\nYou need 2 crates\n(you had 0)\n", game.endMessage);
		// A loss adds nothing to the 100 starting tokens.
		Assert.Equal(100, game.tokens);
	}

	/// <summary>
	/// With gold at 5000, silver at 3000 and bronze at 1000, 6000 gives gold and no tip. A score of
	/// 1500 gives bronze with a tip naming silver, and 500 gives no medal and no tip.
	/// </summary>
	[Theory]
	[InlineData(6000, 1, "")]
	[InlineData(1500, 3, "Silver Medal at 3000")]
	[InlineData(500, 0, "")]
	public void MedalTiers (int score, int medal, String tip) {
		GameControl game = World.Ride("mission1");
		game.updateScore(score);
		World.Find<Clock>().gameClock = 0;
		World.Frames(1);
		Assert.Equal(medal, game.endMedal);
		Assert.Equal(tip, game.endMedalTip);
	}

	[Fact]
	public void ALowerReplayKeepsTheHighScoreAndItsMedal () {
		GameControl game = World.Ride("mission1");
		game.scores[0] = 6000;
		game.medals[0] = 1;
		game.updateScore(2000);
		World.Find<Clock>().gameClock = 0;
		World.Frames(1);
		Assert.Equal(new[] { 6000, 1 }, new[] { game.scores[0], game.medals[0] });
		Assert.False(game.endHighest);
	}

	[Fact]
	public void LeavingTheMissionLevelStopsItsClock () {
		GameControl game = World.Ride("mission1");
		World.Find<Clock>().gameClock = 0;
		game.status = 0;
		game.nextScene("title");
		World.Frames(1);
		// Once the level has changed, the clock at 0 no longer ends the ride, so unpausing returns
		// status to 1.
		game.unpause();
		World.Frames(1);
		Assert.Equal(1, game.status);
	}

	[Fact]
	public void WinScreensSkipEmptyStages () {
		World.Boot();
		GameControl game = World.Game();
		game.menu = "win";
		game.endHighest = true;
		// Only endHighest is set, so each step moves past the stages that have nothing to show,
		// and a single sound plays.
		game.NextWinMenu();
		Assert.Equal("winHighest", game.menu);
		game.NextWinMenu();
		Assert.Equal("winFinal", game.menu);
		Assert.Single(game.audio.played);
	}

	[Fact]
	public void NextSceneSavesThenFadesOnTitleAndLoadsAtOnceElsewhere () {
		String documents = World.Boot();
		GameControl game = World.Game();
		game.tokens = 777;
		game.nextScene("mission1");
		Assert.Equal("777", File.ReadAllLines(Path.Combine(documents, "snowprefs0.txt"))[1]);
		World.Frames(10);
		Assert.Equal("title", Application.loadedLevelName);
		// From title the load waits for the 0.5-second fade, which is 15 frames. The level is
		// still title after 10 frames and mission1 after 20, while from freeroam the load happens
		// at the end of the next frame.
		World.Frames(10);
		Assert.Equal("mission1", Application.loadedLevelName);
		game.nextScene("freeroam");
		World.Frames(1);
		Assert.Equal("freeroam", Application.loadedLevelName);
	}
}
