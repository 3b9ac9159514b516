using UnityEngine;

/// <summary>
/// Empty behaviour; attaching it to an object adds no logic.
/// </summary>
public class CardCreator : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
