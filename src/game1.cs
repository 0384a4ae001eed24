/*
 * Runs a pattern-memory minigame. A coroutine briefly shows the r, b, t and p objects one at a
 * time, following a random ten-entry sequence. The player then repeats it by pressing a 2x2 grid
 * of image buttons drawn in OnGUI. Update alternates between starting playback and checking the
 * recorded presses. Each correct round lengthens the shown sequence by three until all ten entries
 * match, and the win or lose screen then loads another scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Simon {
	public string img;
	public string id;
	
	public Simon(string img, string id){
		this.img = img;
		this.id = id;
		
	}
}


[System.Serializable]
public class game1 : MonoBehaviour {
	
	public int winPromptW;
	public int winPromptH;
	public float halfScreenW;
	public float halfScreenH;
	public int halfPromptW;
	public int halfPromptH;
	

	
	/// <summary>
	/// Static so it outlives this scene and gamePicker can read it; Start clears it each time this
	/// scene starts.
	/// </summary>
	public static bool g1hasWon;
	public bool hasLost;
	public bool canClick;

	public string[] pattern;
	public int timeLim;
	public bool playerTurn;
	public int turnNum;
	
	/// <summary>
	/// Presses recorded by BuildGrid at index count; UserCheck compares the first turnNum entries
	/// with pattern and treats a null entry as not yet pressed.
	/// </summary>
	public Simon[] clicks;
	public int count;
	
	public Simon[,] buttons;
	
	public GameObject r;
	public GameObject b;
	public GameObject t;
	public GameObject p;
	
	public GUISkin customSkin;
	
	public GUIText textt; // Text
	
	public game1 (){
	
			 
		winPromptW = 500;
		winPromptH = 500;
		
		halfPromptW = winPromptW/2;
		halfPromptH = winPromptH/2;
				
	}
	
	
	
	public void Start (){
		halfScreenW = Screen.width / 2;
		halfScreenH = Screen.height / 2;
		
		clicks  = new Simon[10];
		
		buttons = new Simon[2,2];
		pattern = new string[10];
		
		setPattern();
		
		turnNum = 1;
		playerTurn = false;
		timeLim = 5;
		canClick = false;
		g1hasWon = false;
		hasLost = false;
		
		count = 0;
		
		string[] imgs = new string[]{"button_r", "button_b", "button_t", "button_p"};
		string[] ids = new string[]{"R", "B", "T", "P"};
		
		// Fills the grid as R B in the top row and P T in the bottom; without the (1,0) case, i +
		// j would be 1 there, so B would appear twice and P never.
		for(int i = 0; i < 2; i++){
			
			for(int j = 0; j<2; j++){
				if(i == 1 && j ==0){
					buttons[i,j] = new Simon(imgs[3], ids[3]);
				} else {
					buttons[i,j] = new Simon(imgs[i + j], ids[i + j]);
				}
			}
			
		}
		
		StartCoroutine(RunPattern());
	}
	
	public void Update () {
		
		if(!g1hasWon && !hasLost){
			// RunPattern sets playerTurn to true before its first yield, so that happens inside
			// StartCoroutine and only one playback starts per round.
			if(!playerTurn){
				StartCoroutine(RunPattern());
			}else {
				UserCheck();
			}
		}
	}
	
	public void setPattern(){
		string[] options = new string[]{"R", "B", "T", "P"};
		for(int i = 0; i < pattern.Length; i++){
			int choice = Random.Range(0, options.Length);
			pattern[i] = options[choice];	
		}
	}
	
	public void OnGUI () {
			GUI.skin = customSkin; // Set the skin for the GUI.
		
	    	//Set the text value of the text GameObject
	    	textt.text = "Pattern Length: " + turnNum;
	    	
			GUILayout.BeginArea( new Rect(0,0,Screen.width,Screen.height));
			GUI.Box(new Rect(250, 20, 500, 80), "Follow the pattern that appears highlighted in yellow \nin order to traverse the forest and find one of the herbs you need.");
			
			
			BuildGrid();
			
			if(hasLost){
				LoseScreen();
			}
			
			if(g1hasWon && !hasLost){
				WinScreen();

			}
					GUILayout.EndArea();

		}
	
	
	
	public void BuildGrid(){
		
		if(!g1hasWon && !hasLost){
					
			GUILayout.BeginVertical();
				GUILayout.FlexibleSpace();
				for(int i = 0 ; i < 2 ; i++){
					GUILayout.BeginHorizontal();
					GUILayout.FlexibleSpace();
						for(int j = 0 ; j < 2 ; j++)
						{
							
							Simon pad = new Simon(buttons[i,j].img, buttons[i,j].id); 
							
							// Each press stores a copy of the pad in clicks and advances count;
							// UserCheck resets count to 0 when a round is passed.
							if( GUILayout.Button((Texture)Resources.Load(pad.img),GUILayout.Width(200)) )
							{
							
								clicks[count] = pad;
								
						    	count++;
						    	
							}
							
							GUI.enabled = true;
						}
						GUILayout.FlexibleSpace();
					GUILayout.EndHorizontal();
				}
				GUILayout.FlexibleSpace();
			GUILayout.EndVertical();
		}
	}
	
	

	
	
	public IEnumerator RunPattern (){
		if(!g1hasWon && !hasLost){
		playerTurn = true;
		
		for (int i = 0; i < turnNum; i++)
		{
			// Each step waits one second, shows that object's renderer for one second and hides it
			// again, so a four-step pattern takes about eight seconds.
			yield return new WaitForSeconds(1); // yield delays one line before going back to regular scheme.
			
		    if(pattern[i] == "R"){
		    	r.renderer.enabled = true;
		    	yield return new WaitForSeconds(1);
		    	r.renderer.enabled = false;
		    }else if (pattern[i] == "B"){
		    	b.renderer.enabled = true;
		    	yield return new WaitForSeconds(1);
		    	b.renderer.enabled = false;
		    }else if (pattern[i] == "T"){
		    	t.renderer.enabled = true;
		    	yield return new WaitForSeconds(1);
		    	t.renderer.enabled = false;
		    }else if (pattern[i] == "P"){
		    	p.renderer.enabled = true;
		    	yield return new WaitForSeconds(1);
		    	p.renderer.enabled = false;
		    }
		}
	}
	}
	
	public void UserCheck(){
		if(!g1hasWon && !hasLost){
			for (int i = 0; i < turnNum; i++){
				// A missing press means the player is not done yet; returning leaves playerTurn
				// true, so the check repeats next frame.
				if(clicks[i] == null){
					return;
				}
				if(clicks[i].id != pattern[i]){
					hasLost = true;
					return;
				}
				
			}
			
			// turnNum goes 1, 4, 7, 10; once a full ten-entry round matches, the game is won
			// instead.
			if(turnNum< 10){
				turnNum+=3;
			}else{
				g1hasWon = true;
			}
			
			
			
			playerTurn = false;
			count = 0;
		}
	}
	
	public void WinScreen() {
		
		// Centers the 500x500 prompt: on a 1024-wide screen the group starts at x 512 - 250 = 262,
		// and the button sits at 250 - 75 = 175 within it.
		GUI.BeginGroup (new Rect (halfScreenW - halfPromptW, halfScreenH - halfPromptH, winPromptW, winPromptH));
			
			// All buttons and labels are drawn here...
			GUI.Box (new Rect (0,0,winPromptW,winPromptH), "\n\nYou've won!\nYou found the herb!");
			
			int tw = 150;
			int th = 150;
			
			
			if (GUI.Button (new Rect (halfPromptW - tw/2, halfPromptH-th/2, tw, th), "Return")) {
				Application.LoadLevel("gamePicker");
			}
			
			
		GUI.EndGroup ();
	}
	
	
	
		public void LoseScreen() {
		
		GUI.BeginGroup (new Rect (halfScreenW - halfPromptW, halfScreenH - halfPromptH, winPromptW, winPromptH));
			
			// All buttons and labels are drawn here...
			GUI.Box (new Rect (0,0,winPromptW,winPromptH), "\n\nYou've Lost!");
			
			int tw = 150;
			int th = 150;
			
			if (GUI.Button (new Rect (halfPromptW - tw/2, halfPromptH-th/2, tw, th), "Proceed")) {
				Application.LoadLevel("lose");
			}
			
			
		GUI.EndGroup ();
	}
}
