/*
 * Draws the title menu with two 200 by 100 buttons at y 460 that load the scene picker or the
 * instructions scene.
 */
using UnityEngine;


[System.Serializable]
public class TitleGUI : MonoBehaviour {
	
	public GUISkin customSkin;
	
	public int buttonW;
	public int buttonH;
	public float halfScreenW;
	public float halfButtonW;
	
	
	public TitleGUI (){
		buttonW = 200;
		buttonH = 100;
		
	}
	
		// Use this for initialization
	public void Start () {
		halfScreenW = Screen.width/2;
		halfButtonW = buttonW/2;	
	}
	

	
	public void OnGUI (){
		GUI.skin = customSkin;
		// Subtracting halfButtonW three times places Play Game from 300 to 100 pixels left of
		// center, mirroring How To Play on the right.
		if (GUI.Button(new Rect(halfScreenW - halfButtonW - halfButtonW - halfButtonW, 460, buttonW, buttonH), "Play Game")){
			Application.LoadLevel("gamePicker");
		}
		if (GUI.Button(new Rect(halfScreenW + halfButtonW, 460, buttonW, buttonH), "How To Play")){
			Application.LoadLevel("instructions");
		}
	}
}
