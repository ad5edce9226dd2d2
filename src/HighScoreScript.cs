/*
 * Menu button: red under the mouse, green when it leaves, and loads sceneHighScores on click.
 */
using UnityEngine;

public class HighScoreScript : MonoBehaviour {
    private void OnMouseEnter() {
        renderer.material.color = Color.red;
    }

    private void OnMouseExit() {
        renderer.material.color = Color.green;
    }

    private void OnMouseUp() {
        Application.LoadLevel("sceneHighScores");
    }
}
