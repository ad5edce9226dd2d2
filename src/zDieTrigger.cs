using UnityEngine;

/// <summary>
/// Deadly zone: plays its sound and sends the player back to the last checkpoint or start.
/// </summary>
public class zDieTrigger : MonoBehaviour {
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}

    void OnTriggerEnter(Collider other) 
	{
        if (other.CompareTag("Player")) 
		{
            audio.Play();

            // Reset the player
            zPlayer _zPlayer = other.attachedRigidbody.gameObject.GetComponent(typeof(zPlayer)) as zPlayer;        
            _zPlayer.Reset();
        }
    }
}
