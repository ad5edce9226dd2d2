/*
 * Pickup that, when the Player enters, plays its clip, removes itself and sets the player's
 * zPlayer speed to 9.
 */
using UnityEngine;

public class addmelc : MonoBehaviour {
    public AudioClip audioClip;

    void OnTriggerEnter(Collider other) 
	{

        if (other.gameObject.CompareTag("Player")) 
		{            
            AudioSource.PlayClipAtPoint(audioClip, transform.position);
            Destroy(gameObject);
            // The Player-tagged object must carry a zPlayer for this lookup to find one.
            zPlayer _zPlayer = other.gameObject.GetComponent(typeof(zPlayer)) as zPlayer;
            _zPlayer.speed = 9;

        }
    }

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}
}
