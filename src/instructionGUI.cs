/*
 * Shows a single 100 by 50 Back button, horizontally centered at y 460, that loads the title
 * scene; Start computes the center once from the screen width.
 */
using UnityEngine;



[System.Serializable]
public class InstructionGUI : MonoBehaviour {
	
	public GUISkin customSkin;
	
	public int buttonW;
	public int buttonH;
	public float halfScreenW;
	public float halfButtonW;
	
	
	public InstructionGUI (){
		buttonW = 100;
		buttonH = 50;
		
	}
	
		// Use this for initialization
	public void Start () {
		halfScreenW = Screen.width/2;
		halfButtonW = buttonW/2;	
	}
	

	
	public void OnGUI (){
		GUI.skin = customSkin;
		if (GUI.Button(new Rect(halfScreenW - halfButtonW, 460, buttonW, buttonH), "Back")){
			Application.LoadLevel("title");
		}
	}
}
