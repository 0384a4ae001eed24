/*
 * Draws the minigame menu: two large buttons load the two minigame scenes, and a Back button
 * returns to the title. Once both static win flags are set, a centered prompt offers a return to
 * the title.
 */
using UnityEngine;


[System.Serializable]
public class gamePicker : MonoBehaviour {
	
	public GUISkin customSkin;
	
	public int buttonW;
	public int buttonH;
	
	public int winPromptW;
	public int winPromptH;
	public int halfPromptW;
	public int halfPromptH;
	
	public float halfScreenW;
	public float halfButtonW;
	
	public float halfScreenH;
	public float halfButtonH;


	public gamePicker(){
		buttonW = 200;
		buttonH = 200;
		
		winPromptW = 500;
		winPromptH = 500;
		
		
		halfPromptW = winPromptW/2;
		halfPromptH = winPromptH/2;
		
	}
	
		// Use this for initialization
	public void Start () {
		halfScreenW = Screen.width/2;
		halfButtonW = buttonW/2;
		
		halfScreenH = Screen.height/2;
		halfButtonH = buttonH/2;
		
		
	}
	

	
	public void OnGUI (){
		GUI.skin = customSkin;

		// halfButtonW * 3 places One from 300 to 100 pixels left of center, mirroring Two at 100
		// to 300 right of center and leaving a 200-pixel gap.
		if (GUI.Button(new Rect(halfScreenW - (halfButtonW * 3), halfScreenH - (halfButtonH), buttonW, buttonH), "One")){
			Application.LoadLevel("minigame1");
		}
		
		if (GUI.Button(new Rect(halfScreenW + halfButtonW , halfScreenH - halfButtonH , buttonW, buttonH), "Two")){
 			Application.LoadLevel("minigame2");
		}
		
		if (GUI.Button(new Rect(halfScreenW - 50, 460, 100, 50), "Back")){
 			Application.LoadLevel("title");
		}
		
		// Both flags are static, so wins from earlier scene loads still count here.
		if( game1.g1hasWon && game2.g2hasWon){
			GUI.BeginGroup (new Rect (halfScreenW - halfPromptW, halfScreenH - halfPromptH, winPromptW, winPromptH));
			
			// All buttons and labels are drawn here...
			GUI.Box (new Rect (0,0,winPromptW,winPromptH), "\n\nYou've won! \nCongratulations!");
			
			int tw = 150;
			int th = 150;
			
			if (GUI.Button (new Rect (halfPromptW - tw/2, halfPromptH-th/2, tw, th), "Return")) {
				Application.LoadLevel("title");
			}
			
			
			GUI.EndGroup ();
			
		}
		
		
	}
}
