/*
 * Collectible that, when the Player enters, plays its clip, removes itself and passes its points
 * to the player's AddScore.
 */
using UnityEngine;

public class zPrize : MonoBehaviour {
    public AudioClip audioClip;
    public int points;

    void OnTriggerEnter(Collider other) 
	{
        if (other.gameObject.CompareTag("Player")) 
		{
            AudioSource.PlayClipAtPoint(audioClip, transform.position);
            Destroy(gameObject);
            zPlayer _zPlayer = other.gameObject.GetComponent(typeof(zPlayer)) as zPlayer;
            _zPlayer.AddScore(points);
        }
    }
}
