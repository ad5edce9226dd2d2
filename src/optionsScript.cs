/*
 * Menu button: red under the mouse, green when it leaves, and loads the options scene on click.
 */
using UnityEngine;

public class optionsScript : MonoBehaviour {
    private void OnMouseEnter() {
        renderer.material.color = Color.red;
    }

    private void OnMouseExit() {
        renderer.material.color = Color.green;
    }

    private void OnMouseUp() {
        Application.LoadLevel("options");
    }
}
