/*
 * Destroys its own object lifeTime seconds after it is created, 1 second by default.
 */
using UnityEngine;

public class SelfDestruct : MonoBehaviour
{
	public float lifeTime = 1.0f;
	
	void Awake()
	{
		Destroy(gameObject, lifeTime);
	}
	
	

}
