using UnityEngine;

public class HandTextScript : MonoBehaviour {
	
	public string name;

	private bool changed = false;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	    if(changed){
			GetComponent<TextMesh>().text = name;
			changed = false;
		}
	}

	/// <summary>
	/// Only flags the change; the TextMesh is written on the next Update, then the flag clears.
	/// </summary>
	public void setName(string name){
		changed = true;
		this.name = name;
	}
}
