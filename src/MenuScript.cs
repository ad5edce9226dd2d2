/*
 * Hover highlight for a menu item: its material turns red under the mouse and green when the mouse
 * leaves.
 */
using UnityEngine;

public class MenuScript : MonoBehaviour {
    public bool isQuitText;
    public bool isHighScores;
    public bool isBeackText;
    public bool isCreditsTxt;

    private void OnMouseEnter() {
        renderer.material.color = Color.red;
    }

    private void OnMouseExit() {
        renderer.material.color = Color.green;
    }
}
