using UnityEngine;

/// <summary>
/// Trigger that records itself as the player's respawn point.
/// </summary>
public class zCheckpoint : MonoBehaviour {

    void OnTriggerEnter(Collider other) 
	{
        // Set the latest checkpoint reference in the player
        if (other.CompareTag("Player")) 
		{
            // Looks up zPlayer through the attached rigidbody, so child colliders of the player
            // also count.
            zPlayer _zPlayer = other.attachedRigidbody.gameObject.GetComponent(typeof(zPlayer)) as zPlayer;
            _zPlayer.SetLatestCheckpoint(this);
        }
    }
}
