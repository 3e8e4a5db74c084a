using UnityEngine;

public class MovingTexture : MonoBehaviour {
	public float Scroll;
	Renderer rend;
	// Use this for initialization
	void Start () {
		rend = GetComponent<Renderer>();
	}
	
	// Update is called once per frame
	void Update () {
		// Offset keeps growing with time. The texture needs wrap mode Repeat for the scroll to
		// loop.
		rend.material.SetTextureOffset("_MainTex", new  Vector2(-Time.time * Scroll, 0));
	}
}
