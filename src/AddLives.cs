/*
 * Pickup that, when the Player enters, plays its clip, destroys itself and adds one shared life,
 * but only while lives are below 9.
 */
using UnityEngine;

public class AddLives : MonoBehaviour {
    public AudioClip audioClip;
    public int points;

    void OnTriggerEnter(Collider other) {
        if (other.gameObject.CompareTag("Player") && HealthControl.LIVES < 9) {

            AudioSource.PlayClipAtPoint(audioClip, transform.position);
            Destroy(gameObject);
            HealthControl.LIVES++;
        }
    }
}
