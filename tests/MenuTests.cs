/*
 * Checks menu navigation. Each InlineData row opens a scene, clicks a labelled button and expects
 * the scene that follows. The picker's final prompt appears only once both static win flags are
 * set, and clicking a number that is not shown changes neither the scene nor the screen.
 */
using UnityEngine;
using Xunit;

public class MenuTests {
	[Theory]
	[InlineData("title", "Play Game", "gamePicker")]
	[InlineData("title", "How To Play", "instructions")]
	[InlineData("instructions", "Back", "title")]
	[InlineData("gamePicker", "One", "minigame1")]
	[InlineData("gamePicker", "Two", "minigame2")]
	[InlineData("gamePicker", "Back", "title")]
	[InlineData("lose", "Try again?", "title")]
	public void ButtonOpensScene(string from, string button, string to){
		Play.From(from);
		Play.Click(button);
		Assert.Equal(to, Player.scene);
	}

	[Fact]
	public void PickerShowsFinalPromptOnlyOnceBothGamesAreWon(){
		game1.g1hasWon = true;
		game2.g2hasWon = false;
		Play.From("gamePicker");
		Assert.DoesNotContain("Congratulations", Player.screen);

		game2.g2hasWon = true;
		// One frame reruns OnGUI with the new flag, without reloading the scene.
		Player.Frame();
		Assert.Contains("You've won! \nCongratulations!", Player.screen);
		Play.Click("Return");
		Assert.Equal("title", Player.scene);
	}

	[Fact]
	public void NumberNotOnScreenChangesNothing(){
		Play.From("title");
		string before = Player.screen;
		Play.Click(9);
		Assert.Equal("title", Player.scene);
		Assert.Equal(before, Player.screen);
	}
}
