using UnityEngine;

public class ScoreText : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		GUIText text_score = (GUIText)GetComponent(typeof(GUIText));

		// Stores this GUIText in the static makeCards.score so other scripts can reach it.
		makeCards.score = text_score;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
