using UnityEngine;

public class Pay1 : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		MeshFilter meshFilter = (MeshFilter)GetComponent(typeof(MeshFilter));

		// mesh, unlike sharedMesh, gives this object its own copy, so only this quad's UVs change.
		Mesh mesh = meshFilter.mesh;
		Vector2[] uv = mesh.uv;
		
		// Shows the first sixth of the texture width (0.1667) at full height.
		uv[0] = new Vector2(0.0f, 0.0f);
		uv[1] = new Vector2(0.1667f, 0.0f);
		uv[2] = new Vector2(0.0f, 1.0f);
		uv[3] = new Vector2(0.1667f, 1.0f);
		
		mesh.uv = uv;
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
