/*
 * Buys items through GameControl after a fresh boot with 100 tokens. The tests check the ownership
 * arrays, the token balance and the previews on the rider's objects. The balance may go below
 * zero, since 100 - 400 leaves -300.
 */
using System;
using UnityEngine;
using Xunit;

public class ShopTests {
	[Fact]
	public void BuyOutfitPaysEquipsAndPreviews () {
		World.Boot();
		GameControl game = World.Game();
		game.buyOutfit(3);
		// In these arrays 0 is locked, 1 is owned and 10 is equipped. Outfit index 3 costs 100 * 4
		// = 400.
		Assert.Equal(new[] { 1, 1, 0, 10 }, game.outfits[0..4]);
		Assert.Equal(new[] { 3, 3, 100 - 400 }, new[] { game.activeOutfit, game.activeIntro, game.tokens });
		Assert.Equal("outfit4", GameObject.Find("SnowBoarder").renderer.material.mainTexture.name);
		Assert.Equal("intro4", GameObject.Find("CrazyBoarder").animation.played[^1]);
	}

	[Fact]
	public void BuyBoardPaysEquipsAndPreviews () {
		World.Boot();
		GameControl game = World.Game();
		game.buyBoard(2);
		Assert.Equal(new[] { 1, 1, 10 }, game.boards[0..3]);
		Assert.Equal(new[] { 2, 100 - 300 }, new[] { game.activeBoard, game.tokens });
		Assert.Equal("board3", GameObject.Find("Board").renderer.material.mainTexture.name);
	}

	[Fact]
	public void GrabsAreBoughtEquippedIntoASlotAndShown () {
		World.Boot();
		GameControl game = World.Game();
		game.buyGrab(6);
		game.updateGrab(6, 2);
		// An equipped grab holds its slot number times 10, so grab 6 in slot index 2 gets 30 and
		// grab 2, which it replaced, drops to 1.
		Assert.Equal(new[] { 10, 20, 1, 40, 0, 0, 30 }, game.grabs[0..7]);
		Assert.Equal(new[] { "grab1", "grab2", "grab7", "grab4" }, game.activeGrabs);
		Assert.Equal(100 - 700, game.tokens);
		game.activeGrabs[2] = "";
		// initGrabs rebuilds the slot names from the grab values, refilling the blanked slot with
		// "grab7".
		game.initGrabs();
		Assert.Equal("grab7", game.activeGrabs[2]);
		game.showGrab(6);
		game.showGrabByName("grab2");
		Assert.Equal(new[] { "grab7", "grab2" }, GameObject.Find("CrazyBoarder").animation.played[^2..]);
	}
}
