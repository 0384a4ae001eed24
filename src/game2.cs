using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class Card {
	
	//Parallel variables to hold whether card is face up/face down, or matches another card
	public bool isFaceUp;
	public bool isMatched;

	public string img;
	public int id;
	public Card(string img, int id){
		this.img = img;
		this.id = id;
		
	}
}


[System.Serializable]
public class game2 : MonoBehaviour {
	
	public GUISkin customSkin;
	
	//Amount of Cols and Rows of cards
	public int cols = 4;
	public int rows = 4;
	public int totalCards = 16;
	
	//How many cards need to have been sucessfully paired up to win the game.
	public int matchesNeededToWin;
	
	public static bool g2hasWon;
	public GUIText matches; //Text
	
	/*DRAW GRID */
	
	public int matchesMade;
	
	
	
	//Width of cards.
	public int cardW = 100;
	
	/*BUILD DECK - aCards is hardcoded. */
	public List<Card> aCards;


	
	/*INITIALIZER*/
	
	//Two Dimensinoal Array with the size 4x4. Click logic will primarily use this.
	public Card[,] aGrid; 
	
	
	public List<Card> aCardsFlipped; //List of cards selected
	public bool playerCanClick;
	
	
	public game2 () {
		// Evaluated in the constructor from the initializer value 16, giving 8; a totalCards
		// changed in the inspector does not reach this.
		matchesNeededToWin = (int)(totalCards * 0.5f);
	}
	
	
	public void Start () {
		
		playerCanClick = true;
		g2hasWon = false;
		aCards = new List<Card>();
		// Filling rows by cols takes exactly totalCards cards from aCards, so BuildDeck must
		// supply rows*cols cards or Random.Range gets an empty range.
		aGrid = new Card[rows, cols];
		aCardsFlipped = new List<Card>();
		
		BuildDeck();
		
		for(int i = 0;i < rows; i++){
								
			for(int j = 0; j < cols; j++){
				
				// Drawing without replacement from the deck gives a random permutation over the
				// grid.
				int randIndex = Random.Range(0, aCards.Count);
				
				//Add the card to the grid.
				aGrid[i, j] = aCards[randIndex];
				
				//Remove from aCards so that we can't reuse the same card
				aCards.RemoveAt(randIndex);
			}
		}
	}
	
	
	public void OnGUI(){
		matches.text = "Matches made: " + matchesMade;
		GUI.skin = customSkin;
		GUILayout.BeginArea( new Rect(0,0,Screen.width,Screen.height));
			BuildGrid();
			if(g2hasWon){
				WinScreen();
			}
		GUILayout.EndArea();
	}
	
	
	//Set Cards in Col
	public void BuildGrid() {
				
		GUILayout.BeginVertical();
		GUILayout.FlexibleSpace();
		
		for(int i = 0;i < rows; i++){
			GUILayout.BeginHorizontal();
				GUILayout.FlexibleSpace();
				for(int j = 0; j < cols; j++)
				{
					//Disable Clicks if card has been matched already.
					Card card = aGrid[i, j];
					//Set the image of the card if is a match to a blank, else its a cardback
					string img;
					
					if(card.isMatched){
						img = "blank";
					} else if(card.isFaceUp){
						img = card.img;
					} else { //Default is cardback
						img = "cardback";
					}
					
					// Matched cards are drawn disabled so they cannot be flipped again.
					GUI.enabled = !card.isMatched;

					// The click is registered before playerCanClick is tested, so clicks during
					// the one-second check are ignored.
					if( GUILayout.Button((Texture)Resources.Load(img),GUILayout.Width(cardW)) && playerCanClick )
					{
						StartCoroutine(FlipCardFaceUp(card));
						
					}
					GUI.enabled = true;
				}
				GUILayout.FlexibleSpace();
			GUILayout.EndHorizontal();
		}
		GUILayout.FlexibleSpace();
		GUILayout.EndVertical();
	}
	
	public void BuildDeck(){
		
		
		//This assumes the deck will always have 8 pairs of cards
		// if we want to add to variable numbers of cards we can
		// handle this value by passing in arguments to the function
		// Or have the values come from  card size, etc..
		int cardsToBuild = 8;
	
		int val = 0;
		
		/*
			This loop generates two of any given card into the deck, pairing up cards as
			dictated by cardTypes. cardTypes is used as a card Group here. If we need more
			cards, its as easy as adding an extra element to cardTypes.
			
			***THIS IS ASSUMING WE WILL NEVER HAVE AN ODD NUMBER OF CARDS.***
			
		*/
		for(int i = 0; i < cardsToBuild; i++){

			//We need to create a List of card types to discern their ID for our cards.
			List<string> cardTypes = new List<string>();

			// Both entries are the same, so every card image is "card" plus its pair number,
			// "card1" up to "card8".
			cardTypes.Add("card");
			cardTypes.Add("card");
			//Generates two of each individual card
			for(int j = 0; j<1; j++){
					//We use a random int not to randomize the card, but to strip it from our List and prevent it from being added again.
					int randomStringIndex  = Random.Range(0, cardTypes.Count);
					//take the random card type from the pool, and remove it
					string randomString = cardTypes[randomStringIndex];
					cardTypes.RemoveAt(randomStringIndex);
					
				//Build two of each card type
				// Both cards of a pair share val as id, and the match check compares only id.
				aCards.Add(new Card(randomString + (i+1), val));
				
				//create new card to make a copy of this ID
				
				aCards.Add(new Card(randomString + (i+1), val));
				
				val+=1;
			}
		}
	}
	
	
	public IEnumerator FlipCardFaceUp (Card card) {
		card.isFaceUp = true;
		
		/* List.IndexOf returns either -1 if its not contained in a list, else the element number.
			This parallel logic is to prevent the user from clicking the same card twice if they
			have made a mistake in thinking they have a "match"
		*/
		if(aCardsFlipped.IndexOf(card) < 0){
			aCardsFlipped.Add(card);
		
			
			//Checks List to see if there are any cards in the Fipped Stash
			//For our purposes (2 cards can be flipped at a time) we will keep this at 2.
			if(aCardsFlipped.Count == 2){
				// Blocks further clicks until the pair has been shown for one second and resolved.
				playerCanClick = false;
				
				yield return new WaitForSeconds(1);
				//Assuming 2 cards are flipped, We must check for MATCH, else reset cards to face down
				
				//Check for matches
				if(aCardsFlipped[0].id == aCardsFlipped[1].id){
					/* If the Cards are Matched, we will not show them in any case.
					*/
					
					aCardsFlipped[0].isMatched = true;
					aCardsFlipped[1].isMatched = true;
					matchesMade+=1;
					//win condition
					if(matchesMade >= matchesNeededToWin){
						g2hasWon = true;
						
					}
				}
				//If Cards aren't matchede, then flip them back over
				else{
					
					aCardsFlipped[0].isFaceUp = false;
					aCardsFlipped[1].isFaceUp = false;
				}//End 2 FLIP CARD LOGIC
				
				//Restore aCardsFlipped Back to 0 elements
				aCardsFlipped = new List<Card>();
				playerCanClick = true;
			}//End TWOCHECK
		}//End INDEXOFCHECK
	}//End CLOSE CARD FLIP FACEUP METHOD
	
	public void WinScreen() {
		int winPromptW = 500;
		int winPromptH = 500;
		float halfScreenW = Screen.width / 2;
		float halfScreenH = Screen.height / 2;
		int halfPromptW = winPromptW/2;
		int halfPromptH = winPromptH/2;
		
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
}
