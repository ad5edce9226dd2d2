using UnityEngine;

/// <summary>
/// Trigger that sets the player's speed back to 20, ending any speed pickup effect.
/// </summary>
public class speednormal : MonoBehaviour {

    void OnTriggerEnter(Collider other) 
	{
        if (other.gameObject.CompareTag("Player")) 
		{            
            zPlayer _zPlayer = other.gameObject.GetComponent(typeof(zPlayer)) as zPlayer;
            _zPlayer.speed = 20;
        }
    }

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}
}
