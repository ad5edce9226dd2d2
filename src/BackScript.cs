/*
 * Menu button: red under the mouse, green when it leaves, and loads scene "meniu 1 test" on click.
 */
using UnityEngine;

public class BackScript : MonoBehaviour {
    private void OnMouseEnter() {
        renderer.material.color = Color.red;
    }

    private void OnMouseExit() {
        renderer.material.color = Color.green;
    }

    private void OnMouseUp() {
        Application.LoadLevel("meniu 1 test");
    }
}
