/*
 * Menu button: red under the mouse, green when it leaves, and loads scene "credits txt" on click.
 */
using UnityEngine;

public class CreditsScript : MonoBehaviour {
    private void OnMouseEnter() {
        renderer.material.color = Color.red;
    }

    private void OnMouseExit() {
        renderer.material.color = Color.green;
    }

    private void OnMouseUp() {
        Application.LoadLevel("credits txt");
    }
}
