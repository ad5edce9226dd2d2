using UnityEngine;

/// <summary>
/// Cycles the material texture through textures at animfps frames per second.
/// </summary>
public class AnimText : MonoBehaviour {
	public Texture2D[] textures; // animation textures
	private float animframe;
	public float animfps = 5;

	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () 
	{
		animframe += Time.deltaTime * animfps; // calculate animation frame
		// The modulo wraps the frame count, e.g. frame 7 with 5 textures shows texture 2; an empty
		// array throws here.
		renderer.material.mainTexture = textures[(int)animframe % textures.Length]; // switch textures
	}
}
