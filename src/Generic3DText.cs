/*
 * Shows a floating label. setText stores the string, and startAnimation copies it into the
 * TextMesh at full opacity and starts the clock. Update then plays a 1.5-second rise, hold and
 * fade, clears the text and returns the label to the height captured in Start.
 */
using UnityEngine;

public class Generic3DText : MonoBehaviour {
	private const float ANIMATION_DURATION = 1.5f;
	private const int PHASE_NOT_STARTED = 0;
	private const int PHASE_MOVEUP = 1;
	private const int PHASE_DISPLAY = 2;
	private const int PHASE_FADE = 3;
	private const float RISE = 1.0f;
	
	private int animationPhase;
	private string text;
	private float startTime;
	private float baseY;
	
	// Use this for initialization
	void Start () {
		baseY = transform.position.y;
	}
	
	// Update is called once per frame
	void Update () {
		if(animationPhase == PHASE_NOT_STARTED)
			return;
		// Each phase takes a third of the animation: rise, hold, then fade out.
		float part = (Time.time - startTime) / ANIMATION_DURATION * 3f;
		TextMesh mesh = GetComponent<TextMesh>();
		Vector3 position = transform.position;
		if(part < 1f){
			animationPhase = PHASE_MOVEUP;
			// Example: 0.25 s after start, part is 0.5, so the label sits half of RISE above
			// baseY.
			position.y = baseY + part * RISE;
		}else if(part < 2f){
			animationPhase = PHASE_DISPLAY;
			position.y = baseY + RISE;
		}else if(part < 3f){
			// Position is not set in this branch, so the label stays at baseY + RISE from earlier
			// frames while alpha falls from 1 to 0.
			animationPhase = PHASE_FADE;
			mesh.color = new Color(mesh.color.r, mesh.color.g, mesh.color.b, 3f - part);
		}else{
			animationPhase = PHASE_NOT_STARTED;
			mesh.text = string.Empty;
			position.y = baseY;
		}
		transform.position = position;
	}
	
	public void setText(string text) {
		this.text = text;
	}
	
	public void startAnimation() {
		TextMesh mesh = GetComponent<TextMesh>();
		mesh.text = text;
		mesh.color = new Color(mesh.color.r, mesh.color.g, mesh.color.b, 1f);
		startTime = Time.time;
		animationPhase = PHASE_MOVEUP;
	}
}
