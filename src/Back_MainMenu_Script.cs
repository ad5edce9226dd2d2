/*
 * Menu button: red under the mouse, white when it leaves; on click it prints a message and loads
 * sceneMenu.
 */
using UnityEngine;

public class Back_MainMenu_Script : MonoBehaviour {
    private void OnMouseEnter() {
        renderer.material.color = Color.red;
    }

    private void OnMouseExit() {
        renderer.material.color = Color.white;
    }

    private void OnMouseUp() {
        print("OK");
        Application.LoadLevel("sceneMenu");
    }
}
