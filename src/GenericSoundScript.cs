using UnityEngine;

public class GenericSoundScript : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Shares this object's AudioSource clip through the static makeCards.sound_button field.
		makeCards.sound_button = audio.clip;
	}
}
