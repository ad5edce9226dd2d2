using UnityEngine;

/// <summary>
/// Lift that rises toward fMaxHeight while the player stays inside and sinks back to its start
/// otherwise.
/// </summary>
public class zLiftTrigger : MonoBehaviour {

    public GameObject liftObject;        
    private bool bInTrigger;
    private Vector3 vStatPos;
    public float fMaxHeight = 20.0f;
    public Vector3 vLiftSpeed = new Vector3(0.0f, 0.01f, 0.0f);

    void Start() 
	{
        // The starting position is the lowest point and the return target.
        vStatPos = liftObject.transform.position;
    }

    void FixedUpdate() 
	{
        if (bInTrigger) 
		{
            // Player is in the trigger area
            if (liftObject.transform.position.y < fMaxHeight) 
			{
                liftObject.transform.position += vLiftSpeed;
                if (liftObject.transform.position.y > fMaxHeight) 
				{
                    // Clamps the overshoot of the last step so the lift stops exactly at
                    // fMaxHeight.
                    liftObject.transform.position = new Vector3(vStatPos.x, fMaxHeight, vStatPos.z);
                }
            }
        }

        if (!bInTrigger) 
		{
            // Player is outside of the trigger area
            if (liftObject.transform.position.y > vStatPos.y) 
			{
                liftObject.transform.position -= vLiftSpeed;
                if (liftObject.transform.position.y < vStatPos.y) 
				{
                    // Clamps the overshoot so the lift rests exactly at its start.
                    liftObject.transform.position = vStatPos;
                }
            }
        }
    }

    void OnTriggerStay(Collider other) 
	{
        // Check if the thing inside the trigger is the Player
        bInTrigger |= other.gameObject.CompareTag("Player");
    }
    
    void OnTriggerExit(Collider other) 
	{
        // Check if the thing inside the trigger is the Player
        if (other.gameObject.CompareTag("Player")) 
		{
            bInTrigger = false;
        }        
    }
}
