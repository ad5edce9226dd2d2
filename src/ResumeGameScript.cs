/*
 * Pause menu on Escape. Update flips a paused state, OnGUI draws the menu while it is set, and the
 * menu's buttons resume play or load sceneMenu. Pausing unlocks the cursor and sets time scale to
 * 0, and resuming reverses both.
 */
using UnityEngine;

public class ResumeGameScript : MonoBehaviour {

	private void OnMouseEnter() {
	    renderer.material.color = Color.red;
	}
	
	private void OnMouseExit() {
	    renderer.material.color = Color.magenta;
	}
	
    private bool ingameMenuToggle;
    private bool helpMenuToggle;
    private bool scoreboardToggle;

    public GUIStyle myStyle;

    private void Update() {
        if(Input.GetKeyDown(KeyCode.Escape))
            EscapePressed();
    }



    void EscapePressed() {
        // Escape opens the menu only when no menu flag is set; if any flag is set, it clears all
        // of them instead.
        if(!ingameMenuToggle && !helpMenuToggle && !scoreboardToggle) {
            ingameMenuToggle = true;
            Screen.lockCursor = false;
            Time.timeScale = 0;
        } else {
            Screen.lockCursor = true;
            ingameMenuToggle = false;
            helpMenuToggle = false;
            scoreboardToggle = false;
            Time.timeScale = 1;
        }
            
        
    }

    void OnGUI() {
        if(ingameMenuToggle) {
            ShowIngameMenu();
        }
    }

    void ShowIngameMenu() {
        // Centres the 400-wide group; for example, a 1280 by 720 screen gives x = 440 and y = 160.
        int landscapeY = Screen.height / 2 - 200;
        int landscapeX = Screen.width / 2 - 200;

        GUI.BeginGroup(new Rect(landscapeX , landscapeY, 400, 200));        

        GUI.Box(new Rect(0,20,400,200), "Game Paused", myStyle);

        if(GUI.Button(new Rect(100, 50, 200, 40), "Resume game")) {
            Screen.lockCursor = true;
            ingameMenuToggle = false;
            Time.timeScale = 1;
        }

        if(GUI.Button(new Rect(100, 120, 200, 40), "Back to Main Menu")) {
            ingameMenuToggle = false;
            // Time scale is global and outlasts the scene load, so it is restored before loading.
            Time.timeScale = 1;
            Application.LoadLevel("sceneMenu");
        }

        GUI.EndGroup();
    }

    

    
}
