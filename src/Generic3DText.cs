using UnityEngine;

/// <summary>
/// Floating text helper; animationPhase starts at 0, which is PHASE_NOT_STARTED.
/// </summary>
public class Generic3DText : MonoBehaviour {
	private const float ANIMATION_DURATION = 1.5f;
	private const int PHASE_NOT_STARTED = 0;
	private const int PHASE_MOVEUP = 1;
	private const int PHASE_DISPLAY = 2;
	private const int PHASE_FADE = 3;
	
	private int animationPhase;
	private string text;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void setText(string text) {
		this.text = text;
	}
	
	public void startAnimation() {
		
	}
}
