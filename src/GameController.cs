using UnityEngine;

public class GameController : MonoBehaviour {
	
	/// <summary>
	/// Static, so it is shared by all controllers in the scene.
	/// </summary>
	public static GUITexture btn_bet_one;
	
	private Game game;
	private int currentBet;
	
	// Use this for initialization
	void Start () {
		// Uses the deck type 0 constructor.
		game = new Game();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
