using UnityEngine;

public class SetValue : MonoBehaviour {

	private bool changed = false;
	private int value = 0;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	    if(changed){
			GetComponent<TextMesh>().text = value.ToString();
		}
	}

	/// <summary>
	/// The value reaches the TextMesh in Update, and is rewritten there every frame once set.
	/// </summary>
	public void setValue(int value){
		this.changed = true;
		this.value = value;
	}
}
