/*
 * Shows a single Try again? button horizontally centered at y 460; pressing it loads the title
 * scene rather than a minigame, so play restarts from the title.
 */
using UnityEngine;

[System.Serializable]
public class lose : MonoBehaviour {
	
	public GUISkin customSkin;
	
	public int buttonW;
	public int buttonH;
	public float halfScreenW;
	public float halfButtonW;
	
	
	public lose (){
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
		if (GUI.Button(new Rect(halfScreenW - halfButtonW, 460, buttonW, buttonH), "Try again?")){
			Application.LoadLevel("title");
		}
	}
}
