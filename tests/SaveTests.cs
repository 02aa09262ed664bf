/*
 * Checks save slots. Each slot's progress goes to snowprefsN.txt in Documents as header lines such
 * as ":tokens:" followed by values, and the chosen slot goes to gameslot.txt. The tests read or
 * write these files directly around loadSlot, resetAll and unlockAll.
 */
using System;
using System.Linq;
using System.IO;
using UnityEngine;
using Xunit;

public class SaveTests {
	[Fact]
	public void LoadSlotSavesTheOldSlotAndReadsTheNew () {
		String documents = World.Boot();
		GameControl game = World.Game();
		game.tokens = 555;
		game.loadSlot(1);
		// A slot with no saved progress starts at 100 tokens.
		Assert.Equal(new[] { 1, 100 }, new[] { game.gameSlot, game.tokens });
		Assert.Equal("1", File.ReadAllLines(Path.Combine(documents, "gameslot.txt"))[0]);
		game.loadSlot(0);
		Assert.Equal(555, game.tokens);
	}

	[Fact]
	public void ReadPrefsTakesSectionsInAnyOrder () {
		String documents = World.Boot();
		GameControl game = World.Game();
		// A value of 1 marks an owned board and 10 the equipped one, so the fifth line of "10"
		// gives activeBoard 4.
		String[] boards = { ":boards:", "1", "0", "0", "0", "10" };
		String[] tokens = { ":tokens:", "42" };
		// Thirty medals all at 1, which is gold, make allGold true.
		File.WriteAllLines(Path.Combine(documents, "snowprefs1.txt"), boards.Concat(new[] { ":medals:" }).Concat(Enumerable.Repeat("1", 30)).Concat(tokens));
		game.loadSlot(1);
		Assert.Equal(new[] { 42, 4, 1 }, new[] { game.tokens, game.activeBoard, game.boards[0] });
		Assert.True(game.allGold);
	}

	[Fact]
	public void ResetAllWritesFreshPrefs () {
		String documents = World.Boot();
		GameControl game = World.Game();
		game.buyOutfit(2);
		game.buyBoard(3);
		game.resetAll();
		Assert.Equal(new[] { 100, 0, 0, 0 }, new[] { game.tokens, game.activeBoard, game.activeOutfit, game.activeIntro });
		Assert.Equal("100", File.ReadAllLines(Path.Combine(documents, "snowprefs0.txt"))[1]);
		Assert.Equal("outfit1", GameObject.Find("SnowBoarder").renderer.material.mainTexture.name);
	}

	[Fact]
	public void UnlockAllOpensAllButTheGoldBonusUntilTheNextSave () {
		String documents = World.Boot();
		GameControl game = World.Game();
		game.unlockAll();
		// unlockAll leaves the gold-bonus items locked: boards and outfits at index 12 and grab
		// 15.
		Assert.Equal(new[] { 100000, 1, 1, 0, 1, 0, 1, 0 }, new[] { game.tokens, game.missions[29], game.boards[11], game.boards[12], game.outfits[11], game.outfits[12], game.grabs[14], game.grabs[15] });
		Assert.False(game.checkGold());
		String file = Path.Combine(documents, "snowprefs0.txt");
		Assert.Equal("100", File.ReadAllLines(file)[1]);
		game.nextScene("title");
		// unlockAll does not save by itself, so the file keeps 100 until nextScene writes it.
		Assert.Equal("100000", File.ReadAllLines(file)[1]);
	}
}
