// Stand-in for the on-screen touch joystick of the engine maker's mobile assets, written from its
// one caller (zPlayer): the host sets position, each axis from -1 to 1.
using UnityEngine;

public class Joystick : MonoBehaviour {
	public Vector2 position;
}
