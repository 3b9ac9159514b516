using UnityEngine;

public class LineOneScript : MonoBehaviour {
	
	private bool changed = false;
	private string text = string.Empty;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	    if(changed){
			GetComponent<TextMesh>().text  = text;
		}
	}

	/// <summary>
	/// Text reaches the TextMesh in Update, and is rewritten there every frame once set.
	/// </summary>
	public void setText(string text){
		this.text = text;
		this.changed = true;
	}
}
