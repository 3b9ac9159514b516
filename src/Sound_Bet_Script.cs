using UnityEngine;


public class Sound_Bet_Script : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Shares this object's clip through the static makeCards.sound_bet.
		makeCards.sound_bet = audio.clip;
	}
	

}
