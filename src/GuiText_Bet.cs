using UnityEngine;


public class GuiText_Bet : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		GUIText text_bet = (GUIText)GetComponent(typeof(GUIText));

		// Stores this GUIText in the static makeCards.bet so other scripts can reach it.
		makeCards.bet = text_bet;

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
