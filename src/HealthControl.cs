/*
 * Each frame shows the static life counter as one of nine assigned textures on this object's
 * GUITexture; pickups, scoring and the player's Reset change the counter.
 */
using UnityEngine;

public class HealthControl : MonoBehaviour {
	/// <summary>
	/// Static, so every instance and scene shares one value, and it keeps that value across scene
	/// loads; it starts at 3.
	/// </summary>
	public static int LIVES = 3;
	public Texture2D health1;
	public Texture2D health2;
	public Texture2D health3;
	public Texture2D health4;
	public Texture2D health5;
	public Texture2D health6;
	public Texture2D health7;
    public Texture2D health8;
    public Texture2D health9;

    void Update() 
	{
		switch (LIVES) 
		{
            case 9:
                guiTexture.texture = health9;
                break;
            case 8:
                guiTexture.texture = health8;
                break;
            case 7:
				guiTexture.texture = health7;
				break;
			case 6:
				guiTexture.texture = health6;
				break;
			case 5:
				guiTexture.texture = health5;
                break;
            case 4:
                guiTexture.texture = health4;
                break;
            case 3:
                guiTexture.texture = health3;
                break;
            case 2:
                guiTexture.texture = health2;
                break;
            case 1:
                guiTexture.texture = health1;
                break;
            // Zero, or any value outside 0 to 9, leaves the last texture on screen because no case
            // replaces it.
            case 0:
                break;                
		}
		
	}
}
