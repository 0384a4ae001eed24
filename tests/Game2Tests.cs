/*
 * Plays the matching game by control numbers. Pairs and At assume the sixteen cards are drawn row
 * by row from a 4 by 4 aGrid, so button n is aGrid[(n-1)/4, (n-1)%4]; for example, button 6 is
 * aGrid[1, 1]. One test matches every pair to win. The other checks that the deck holds card1 to
 * card8 twice each, and checks the rules for mismatched, repeated and already matched cards.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class Game2Tests {
	static game2 Game(){
		return (game2)Player.objects[0].components[0];
	}

	// Control numbers of the cards, in draw order, grouped by pair id.
	static List<int>[] Pairs(){
		// Eight slots, one per pair, since the asserts expect card1 to card8 once each; card.id
		// indexes the array directly.
		List<int>[] pairs = new List<int>[8];
		for(int n = 0; n < 16; n++){
			Card card = At(n + 1);
			(pairs[card.id] = pairs[card.id] ?? new List<int>()).Add(n + 1);
		}
		return pairs;
	}

	static Card At(int number){
		return Game().aGrid[(number - 1) / 4, (number - 1) % 4];
	}

	[Fact]
	public void MatchingEveryPairWinsAndReturnsToPicker(){
		// Setting g1hasWon and clearing g2hasWon first means the picker's final prompt can only
		// come from this win.
		game1.g1hasWon = true;
		game2.g2hasWon = false;
		Play.From("gamePicker");
		Play.Click("Two");
		Assert.Equal(16, Player.screen.Split("cardback").Length - 1);
		foreach(List<int> pair in Pairs()){
			Play.Click(pair[0]);
			Play.Click(pair[1]);
			Assert.Contains("[" + pair[1] + "] " + At(pair[1]).img, Player.screen);
			Play.Wait(1);
		}
		Assert.Contains("Matches made: 8", Player.screen);
		Assert.Equal(16, Player.screen.Split("blank").Length - 1);
		Assert.Contains("You've won!\nYou found the herb!", Player.screen);
		Play.Click("Return");
		Assert.Equal("gamePicker", Player.scene);
		Assert.Contains("Congratulations!", Player.screen);
	}

	[Fact]
	public void DeckFlipAndClickRules(){
		Play.From("minigame2");
		List<int>[] pairs = Pairs();
		Assert.Equal(Enumerable.Range(1, 8).Select(i => "card" + i), pairs.Select(pair => At(pair[0]).img));
		Assert.All(pairs, pair => Assert.Equal(At(pair[0]).img, At(pair[1]).img));

		// A mismatch shows both, ignores a third click, then turns both down after the second.
		Play.Click(pairs[0][0]);
		Play.Click(pairs[1][0]);
		Play.Click(pairs[2][0]);
		Assert.True(At(pairs[0][0]).isFaceUp && At(pairs[1][0]).isFaceUp);
		Assert.False(At(pairs[2][0]).isFaceUp);
		Play.Wait(1);
		Assert.False(At(pairs[0][0]).isFaceUp || At(pairs[1][0]).isFaceUp);

		// The same card twice is no pair.
		Play.Click(pairs[0][0]);
		Play.Click(pairs[0][0]);
		Play.Wait(1);
		Assert.Single(Game().aCardsFlipped);
		Assert.Equal(0, Game().matchesMade);

		// A matched card can't be flipped again.
		Play.Click(pairs[0][1]);
		Play.Wait(1);
		Play.Click(pairs[0][1]);
		Assert.Empty(Game().aCardsFlipped);
		Assert.Equal(1, Game().matchesMade);
	}
}
