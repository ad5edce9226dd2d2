using UnityEngine;
using System;

/// <summary>
/// Holds a text and a fully transparent white colour; Start and Update do nothing.
/// </summary>
public class GameText3D_2 : MonoBehaviour {
    String text;
    Color col = new Color(1, 1, 1, 0);

    // Use this for initialization
    void Start() {
    }

    // Update is called once per frame
    void Update() {
    }
}
