/*
 * Main menu. Start loads the saved settings and shows the speed. Each click is hit-tested against
 * every control: a game button stores its game type, saves and loads the game scene; speed cycles;
 * credits quits.
 */
using UnityEngine;

public class MenuController : MonoBehaviour {
	
	public GUITexture jacksOrBetter;
	public GUITexture deucesWild;
	public GUITexture jokerPoker;
	public GUITexture doubleBonus;
	public GUIText speed;
	public GUIText credits;

	public GameObject actionSound;

	void hideControls(){
		jacksOrBetter.enabled = false;
		deucesWild.enabled = false;
		jokerPoker.enabled = false;
		doubleBonus.enabled = false;
		speed.enabled = false;
		credits.enabled = false;
	}
	
	void Start () {

		Settings.loadFromFile();
		displayGameSpeed();
	}
	
	void Update(){
		// The checks are separate ifs, so overlapping controls would each act on one click.
		if (Input.GetMouseButtonDown(0))
        {
             //Your mouse button has been pressed!
			if(jacksOrBetter.HitTest(Input.mousePosition)){
				setGameType(GameType.JACKS_OR_BETTER);
			}
			if(deucesWild.HitTest(Input.mousePosition)){
				setGameType(GameType.DEUCES_WILD);
			}
			if(jokerPoker.HitTest(Input.mousePosition)){
				setGameType(GameType.JOKER_POKER);
			}
			if(doubleBonus.HitTest(Input.mousePosition)){
				setGameType(GameType.DOUBLE_BONUS);
			}
			if(speed.HitTest(Input.mousePosition)){
				this.incrementGameSpeed();
			}
			if(credits.HitTest(Input.mousePosition)){
				this.hideControls();
				Application.Quit();
			}
        }
	}
	
	void setGameType(int gameType){
		this.actionSound.audio.Play();
        Settings.gameType = gameType;
		this.hideControls();
		this.playGame();
	}
	
	void incrementGameSpeed(){
		this.speed.audio.Play();
		// The speed wraps through 0–4, for example 4 becomes (4+1)%5 = 0. This keeps it a valid
		// index into Speed.names.
		Settings.gameSpeed = (Settings.gameSpeed + 1) % 5;
		displayGameSpeed();
	}
	
	void displayGameSpeed(){
		speed.text = "Speed: " + Speed.names[Settings.gameSpeed];
	}
	
	private void playGame(){
		// Saving before the scene load writes the chosen game type and speed to the settings file.
		Settings.saveToFile();
		// This static flag is cleared before the game scene loads.
		makeCards.initialLightSet = false;
		Application.LoadLevel("scene1");
	}
}
