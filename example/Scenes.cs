using UnityEngine;

// What the editor's scenes and build settings do in the real game: each scene by the name that
// Application.LoadLevel uses, then the player starts at the title.
public static class Scenes {
	public static void Register(){
		Player.scenes["title"] = delegate { new GameObject("title").AddComponent<TitleGUI>(); };
		Player.scenes["instructions"] = delegate { new GameObject("instructions").AddComponent<InstructionGUI>(); };
		Player.scenes["gamePicker"] = delegate { new GameObject("gamePicker").AddComponent<gamePicker>(); };
		Player.scenes["minigame1"] = delegate {
			game1 game = new GameObject("minigame1").AddComponent<game1>();
			game.textt = new GameObject("text").AddComponent<GUIText>();
			game.r = new GameObject("r");
			game.b = new GameObject("b");
			game.t = new GameObject("t");
			game.p = new GameObject("p");
		};
		Player.scenes["minigame2"] = delegate {
			game2 game = new GameObject("minigame2").AddComponent<game2>();
			game.matches = new GameObject("text").AddComponent<GUIText>();
		};
		Player.scenes["lose"] = delegate { new GameObject("lose").AddComponent<lose>(); };
	}

	public static void Main(){
		Register();
		Player.Play("title");
	}
}
