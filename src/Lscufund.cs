using UnityEngine;

/// <summary>
/// The attribute sits on Boundary, a plain class, not on a component.
/// </summary>
[RequireComponent(typeof(GUITexture))]
class Boundary {
    public Vector2 min;
    public Vector2 max;
}

/// <summary>
/// Lift driven by a trigger: while the player stays inside, it is moved by vLiftSpeed each physics
/// step, otherwise back toward its start.
/// </summary>
public class Lscufund : MonoBehaviour {    
    public GameObject liftObject;
    private bool bInTrigger;
    private Vector3 vStatPos;
    public float fMaxHeight = 20.0f;
    public Vector3 vLiftSpeed = new Vector3(0.0f, 0.01f, 0.0f);

    void Start() {
        // The starting position is the rest point the lift returns to.
        vStatPos = liftObject.transform.position;
    }

    void FixedUpdate() {
        if (bInTrigger) {

            // Player is in the trigger area
            if (liftObject.transform.position.y < fMaxHeight) {
                // Subtracting a positive y speed moves the lift down, away from fMaxHeight.
                liftObject.transform.position -= vLiftSpeed;
                if (liftObject.transform.position.y > fMaxHeight) {
                    liftObject.transform.position = new Vector3(vStatPos.x, fMaxHeight, vStatPos.z);
                }
            }
        }

        if (!bInTrigger) {

            // Player is outside of the trigger area
            if (liftObject.transform.position.y < vStatPos.y) {
                // Below the start it climbs back and snaps to the start once it passes it.
                liftObject.transform.position += vLiftSpeed;
                if (liftObject.transform.position.y > vStatPos.y) {
                    liftObject.transform.position = vStatPos;
                }
            }
        }
    }

    void OnTriggerStay(Collider other) {

        // Check if the thing inside the trigger is the Player
        bInTrigger |= other.gameObject.CompareTag("Player");
    }
    
    void OnTriggerExit(Collider other) {

        // Check if the thing inside the trigger is the Player
        if (other.gameObject.CompareTag("Player")) {
            bInTrigger = false;
        }        
    }

   
}
