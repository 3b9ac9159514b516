/*
 * Drives a clickable button. A click plays a sound, pushes the button DOWN_Z along z and eases it
 * back to its starting z over ANIMATE_RETURN_TIME, and sets a click flag that wasClicked hands out
 * once. setOn picks a green or grey tint, which Update applies, and setText fills the two label
 * lines on child objects.
 */
using UnityEngine;

public class GenericButtonScript : MonoBehaviour {
	
	private const float DOWN_Z = 0.3f;
	private const float ANIMATE_RETURN_TIME = 0.3f;
	
	private bool is_on;
	private bool changed; //dirty check is_on
	private bool clicked;
	private float baseZ;
	private float currentZ;
	private float click_time;
	private float targetZ;
	private float targetTime;
	private bool animate;
	
	// Use this for initialization
	void Start () {
		baseZ = this.GetComponent<Transform>().position.z;
		setOn(false);
	}
	
	// Update is called once per frame
	void Update () {
		if (changed) {
			if (is_on) {
				MeshRenderer renderer = this.GetComponent<MeshRenderer>();
				renderer.material.color = new Color(0.5f, 0.8f, 0.5f); // Set material color
			}
			else {
				MeshRenderer renderer = this.GetComponent<MeshRenderer>();
				renderer.material.color = new Color(0.5f, 0.5f, 0.5f); // Set material color
			}
		}
		
		//first do animation if clicked
		if (animate) {
			if (Time.time > targetTime) {
				currentZ = baseZ;
				animate = false;
			}
			else {
				// Example: 0.15 s after a click, percentage is 0.5, so z is baseZ + 0.15, halfway
				// back.
				float percentage = (Time.time - click_time) / ANIMATE_RETURN_TIME;
				currentZ = baseZ + ((1.0f - percentage) * DOWN_Z);
			}
			
			Vector3 current_position = this.GetComponent<Transform>().position;
			current_position.z = currentZ;
			this.GetComponent<Transform>().position = current_position;
		}
	}
	
	public void OnMouseDown() {
		clicked = true;
		makeCards.playButtonSound();
		startAnimation();
	}
	
	void startAnimation() {
		// Only state changes here, and the transform moves on the next Update. A new click during
		// the animation restarts the return from full depth.
		currentZ = baseZ + DOWN_Z;
		click_time = Time.time;
		targetTime = Time.time + ANIMATE_RETURN_TIME;
		animate = true;
	}
	
	public bool wasClicked() {
		bool result = clicked;
		clicked = false;
		return result;
	}
	
	public void setOn(bool on) {
		changed = true;
		is_on = on;
	}
	
	public void setText(string line1, string line2) {
		this.gameObject.GetComponentInChildren<LineOneScript>().setText(line1);
		this.gameObject.GetComponentInChildren<LineTwoScript>().setText(line2);
	}
}
