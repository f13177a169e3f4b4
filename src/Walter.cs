using UnityEngine;

public class Walter : MonoBehaviour {

	public float speedOffset;
	public Renderer material;
	// Use this for initialization
	void Start () {
		material = GetComponent<Renderer> ();
	}
	
	// Update is called once per frame
	void Update () {
		// Offset comes from elapsed time, so speed 0.5 gives 5 after 10 seconds.
		float offset = Time.time * speedOffset;
		material.material.mainTextureOffset = new Vector2 (0.0f, offset);
	
	}
}
