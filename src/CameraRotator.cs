/*
 * Turns an angle linearly over time: the constructor takes the current time as the start,
 * getCurrentDegrees interpolates toward start_degrees + delta_degrees as Time.time nears end_time
 * (an absolute game time), isComplete says when that time has passed, and getFinalDegrees gives
 * the exact resting angle.
 */
using UnityEngine;

public class CameraRotator {
	float start_time;
	float end_time;
	float time_delta;
	float start_degrees;
	float delta_degrees;
	
	public CameraRotator(float end_time, float start_degrees, float delta_degrees) {
		start_time = Time.time;
		this.end_time = end_time;
		this.start_degrees = start_degrees;
		
		time_delta = end_time - start_time;
		this.delta_degrees = delta_degrees;
	}
	
	public bool isComplete() {
		return Time.time > end_time;
	}
	
	public float getCurrentDegrees() {
		float current_delta_time = Time.time - start_time;
		float percentage = current_delta_time / time_delta;
		float degree_delta = percentage * delta_degrees;
		
		float current_degrees = start_degrees + degree_delta;
		// A single wrap brings the result back into range: start 350 plus 20 degrees gives 370,
		// which is returned as 10.
		if (current_degrees > 360.0f) current_degrees -= 360.0f;
		if (current_degrees < 0.0f) current_degrees += 360.0f;
		
		return current_degrees;
	}
	
	public float getFinalDegrees() {
		float final_degrees = start_degrees + delta_degrees;
		if (final_degrees > 360.0f) final_degrees -= 360.0f;
		if (final_degrees < 0.0f) final_degrees += 360.0f;
		return final_degrees;
	}
	
}
