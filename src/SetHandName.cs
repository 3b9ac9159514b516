using UnityEngine;

public class SetHandName : MonoBehaviour {
	
	
	private string name = string.Empty;
	
	private bool changed = false;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	    if(changed){
			GetComponent<TextMesh>().text = name;
		}
	}

	/// <summary>
	/// The name reaches the TextMesh in Update, and is rewritten there every frame once set.
	/// </summary>
	public void setName(string name){
		this.changed = true;
		this.name = name;
	}
}
