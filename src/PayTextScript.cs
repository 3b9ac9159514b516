/*
 * Deferred display: each setter stores a value or highlight flag and sets changed. The next Update
 * writes the number to the TextMesh, green when highlighted, otherwise gray, then clears changed.
 */
using UnityEngine;

public class PayTextScript : MonoBehaviour {
	
	private int value = 0;
	private bool highlight= false;
	private bool changed = false;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	    if(changed){
			GetComponent<TextMesh>().text  = value.ToString();
			if(highlight){
				GetComponent<TextMesh>().color = Color.green;
			}else{
				GetComponent<TextMesh>().color =  Color.gray;
			}
			changed = false;
		}
	}

	public void setValue(int value){
		this.changed = true;
		this.value = value;
	}

	public void setHighlight(bool h){
		this.highlight = h;
		this.changed = true;
	}
}
