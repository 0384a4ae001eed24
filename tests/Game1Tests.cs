/*
 * Plays the pattern game through Play, which moves Player's frames and clock by hand, and reads
 * the pattern from the game1 component, which Game() takes to be the first component of the first
 * object the scene made. Rounds run at lengths 1, 4, 7 and 10. Each passed round must show a
 * pattern three pads longer, and passing length 10 wins.
 */
using UnityEngine;
using Xunit;

public class Game1Tests {
	static game1 Game(){
		return (game1)Player.objects[0].components[0];
	}

	// Presses the pads of the round at the given length, each as the pattern says, or one wrong at
	// the last press.
	static void Round(int length, bool wrongLast){
		Play.Wait(2 * length + 1);
		for(int i = 0; i < length; i++){
			string id = Game().pattern[i];
			if(wrongLast && i == length - 1){
				// Swapping R to B and anything else to R makes the last press always differ from
				// the pattern.
				id = id == "R" ? "B" : "R";
			}
			Play.Click("button_" + id.ToLower());
		}
		Player.Frame();
	}

	[Fact]
	public void RepeatingEveryPatternWinsAndReturnsToPicker(){
		Play.From("gamePicker");
		Play.Click("One");
		Assert.Contains("Pattern Length: 1", Player.screen);
		Play.Wait(1);
		Assert.Contains("lit: " + Game().pattern[0].ToLower(), Player.screen);
		foreach(int length in new int[]{1, 4, 7}){
			Round(length, false);
			Assert.Contains("Pattern Length: " + (length + 3), Player.screen);
		}
		Round(10, false);
		Assert.Contains("You've won!\nYou found the herb!", Player.screen);
		Play.Click("Return");
		Assert.Equal("gamePicker", Player.scene);
		Assert.True(game1.g1hasWon);
	}

	[Fact]
	public void WrongPadLosesAndLeadsToLoseScreen(){
		Play.From("minigame1");
		Round(1, true);
		Assert.Contains("You've Lost!", Player.screen);
		Play.Click("Proceed");
		Assert.Equal("lose", Player.scene);
		Play.Click("Try again?");
		Assert.Equal("title", Player.scene);
	}

	[Fact]
	public void LosingTheLastRoundIsNotAWin(){
		Play.From("minigame1");
		Round(1, false);
		Round(4, false);
		Round(7, false);
		Round(10, true);
		Assert.True(Game().hasLost);
		Assert.False(game1.g1hasWon);
	}
}
