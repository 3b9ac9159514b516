/*
 * Turns the hold indicator on or off. On sets the child light to intensity 0.31 and a pale yellow
 * material; off sets a grey material and zero light.
 */
using UnityEngine;

public class HoldLight : MonoBehaviour {
	private bool is_on = true;

	 public void setOn(bool on){
		this.is_on = on;

		Light light = GetComponentInChildren<Light>();

		if(is_on){
			light.intensity = 0.31f;
            MeshRenderer meshRenderer =
                GetComponent<MeshRenderer>();
			meshRenderer.material.color =
                new Color(1f, 1f, 0.8f);
		}else{
            MeshRenderer meshRenderer =
                GetComponent<MeshRenderer>();
            meshRenderer.material.color =
                new Color(0.5f, 0.5f, 0.5f);
			light.intensity = 0;
		}
	}
}
