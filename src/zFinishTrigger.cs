/*
 * Trigger that loads the scene at build index levelIndex when a Player-tagged collider enters it.
 */
using UnityEngine;

public class zFinishTrigger : MonoBehaviour {

    public int levelIndex;

    void Start() 
	{
    }

    // Update is called once per frame
    void Update() 
	{
    }

    void OnTriggerEnter(Collider other) 
	{
        if (other.CompareTag("Player")) 
		{
            Application.LoadLevel(levelIndex);
        }
    }
}
