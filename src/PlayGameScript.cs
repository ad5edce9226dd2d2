/*
 * Menu button: red under the mouse, green when it leaves, and loads scene "level test 1" on click.
 */
using UnityEngine;

public class PlayGameScript : MonoBehaviour {
    private void OnMouseEnter() {
        renderer.material.color = Color.red;
    }

    private void OnMouseExit() {
        renderer.material.color = Color.green;
    }

    private void OnMouseUp() {
        Application.LoadLevel("level test 1");
    }
}
