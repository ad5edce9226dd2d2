/*
 * Pickup that, when the Player enters, plays its clip, removes itself and adds 30 to the player's
 * speed. Pickups stack, so 20 becomes 50 and then 80.
 */
using UnityEngine;

public class addspeed : MonoBehaviour {    
    public AudioClip audioClip;

    void OnTriggerEnter(Collider other) 
	{

        if (other.gameObject.CompareTag("Player")) 
		{            
            AudioSource.PlayClipAtPoint(audioClip, transform.position);            
            Destroy(gameObject);
            zPlayer _zPlayer = other.gameObject.GetComponent(typeof(zPlayer)) as zPlayer;
            _zPlayer.speed = _zPlayer.speed + 30;

        }
    }

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}
}
