/*
 * Drives a rigidbody player. FixedUpdate turns the summed joystick and keyboard axes into a force
 * along the camera's flattened heading, and each Jump press yaws the camera 90 degrees. Update
 * positions the camera behind the body. Reset returns the body to the latest checkpoint or its
 * start and spends shared lives. Checkpoint, death and pickup triggers elsewhere call
 * SetLatestCheckpoint, Reset, AddScore or set speed.
 */
using UnityEngine;
using System;

public class zPlayer : MonoBehaviour {

    public Camera mainCam;

    public float CameraAngle;
    public AudioClip hitClip;

    public GUIText gui;
    public Joystick joystick;

    public float speed = 20.0f;
    public float gravity = 20.0f;
    public float CameraDistance = 4.0f;
    public float CameraTilt = 30.0f;

    private Vector3 originalPosition;
    private int score;
    private bool grounded;
    private float cameraYAngle;
    private bool buttonDownPrev;
    private zCheckpoint latestCheckpoint;
    private Vector3 moveDirection = Vector3.zero;
    private bool dead;
    
    /// <summary>
    /// Rebuilds the orientation from world axes every time, so the result depends only on fYAngle
    /// and CameraTilt: first yaw about up, then tilt about the camera's own right axis.
    /// </summary>
    void SetCamera(float fYAngle) 
	{
        mainCam.transform.right = Vector3.right;
        mainCam.transform.up = Vector3.up;
        mainCam.transform.forward = Vector3.forward;
        mainCam.transform.Rotate(Vector3.up, fYAngle);
        mainCam.transform.Rotate(Vector3.right, CameraTilt);
    }

	void Start() 
	{
        score = 0;

        // Init
        originalPosition = transform.position;
        // cameraYAngle is the running yaw that Jump presses increase; CameraAngle is the value it
        // returns to on every reset.
        cameraYAngle = CameraAngle;
        latestCheckpoint = null;
        // dead is still false here, so the first placement costs no life.
        Reset();
    }

    public void SetLatestCheckpoint(zCheckpoint checkPoint) 
	{
        latestCheckpoint = checkPoint;
    }

    public void Reset() 
	{
        // Every Reset ends with dead set to true, so each call after the one from Start takes a
        // life.
        if (dead) 
		{
		    HealthControl.LIVES--;
		}
		// Running out refills the shared counter to 9 before loading the game-over scene, so the
		// next run starts with full lives.
		if(HealthControl.LIVES == 0) 
		{
		    HealthControl.LIVES = 9;
		    latestCheckpoint = null;

		    Application.LoadLevel("game over");
		    
		}


        // Sets the players position back
        if (latestCheckpoint) 
		{
            // Both branches differ only in the target: the checkpoint's position, or where the
            // body stood at Start.
            cameraYAngle = CameraAngle;
            transform.position = latestCheckpoint.transform.position;
            // The chained assignment zeroes both linear and angular velocity, so the body does not
            // keep rolling after the jump to its new position.
            rigidbody.velocity = rigidbody.angularVelocity = Vector3.zero;
            SetCamera(cameraYAngle);
            dead = true;
        }
        else // if there are no checkpoint
        {            
            cameraYAngle = CameraAngle;
            transform.position = originalPosition;
            rigidbody.velocity = rigidbody.angularVelocity = Vector3.zero;
            SetCamera(cameraYAngle);
            dead = true;
        }
    }

    /// <summary>
    /// Each 200 points, while lives are below 9, convert into one life and restart the count at 0.
    /// For example, 150 + 60 = 210 gives a life and a score of 0, and the extra 10 is lost. The
    /// label shows 210, because it is set before the reset. At 9 lives the score just keeps
    /// growing.
    /// </summary>
    public void AddScore(int points) 
	{
        score += points;
        gui.text = "Score " + score;
        if (score>=200 && HealthControl.LIVES<9) 
		{
            HealthControl.LIVES++;
            score = 0;
        }
    }

    void OnCollisionEnter(Collision other) 
	{
        // Play hit sound
        float magnitude = rigidbody.velocity.magnitude;
        // Only impacts faster than 0.9 units per second play the hit sound, so gentle contacts
        // stay silent.
        if (magnitude > 0.9f) 
		{
            AudioSource.PlayClipAtPoint(hitClip, transform.position);
        }
    }

    void OnCollisionExit(Collision other) 
	{
        // grounded follows contact: it becomes false when any collision ends and true again on the
        // next frame that any contact persists.
        grounded = false;
    }

    void OnCollisionStay(Collision other) 
	{
        grounded = true;
    }

    void Update() 
	{
        // Camera
        Vector3 cameraRay = 5 * mainCam.transform.forward;
        // A point 5 units behind the player along the view; the cast runs toward the player for 5
        // + CameraDistance, which is 9 with the default of 4.
        Vector3 charPos = transform.position - cameraRay;
        float maxsize = cameraRay.magnitude + CameraDistance;

        RaycastHit[] hits = Physics.RaycastAll(charPos, cameraRay, maxsize);
        int nearestHit = -1;
        float nearestHitDist = float.MaxValue;
        for (int i = 0; i < hits.Length; i++) 
		{
            RaycastHit hit = hits[i];
            // The player's own collider and objects tagged CameraSeeThrough never count as
            // blockers.
            if (hit.collider == collider) 
			{
                continue;
            }
            else if (hit.collider.CompareTag("CameraSeeThrough")) 
			{
                continue;
            }
            else 
			{
                // Is this hit nearer than the last one?
                float hitDist = (hit.point - charPos).sqrMagnitude;
                if (hitDist < nearestHitDist) 
				{
                    nearestHitDist = hitDist;
                    nearestHit = i;
                }
            }

        }
        if (nearestHit != -1) 
		{
            mainCam.transform.position = hits[nearestHit].point;
        }
        // The camera ends each frame at charPos, 5 units back along its view direction.
        mainCam.transform.position = charPos;
    }

    void FixedUpdate() 
	{
        //move camera
        float h = joystick.position.x + Input.GetAxis("Horizontal");
        float v = joystick.position.y + Input.GetAxis("Vertical");

        Vector3 camRight = mainCam.transform.right;
        Vector3 camForward = mainCam.transform.forward;
        // Zeroing y before normalizing keeps the push horizontal under a tilted camera; for
        // example, a forward of (0, -0.5, 0.87) becomes (0, 0, 1).
        camRight.y = camForward.y = 0;
        camRight.Normalize();
        camForward.Normalize();

        // The force scales with speed in the line below, so speed pickups change acceleration, not
        // a top-speed cap.
        moveDirection = camRight*h + camForward*v;

        // Move player
        rigidbody.AddForce(speed * moveDirection);

        // Rotate camera
        bool buttonDown = Input.GetButton("Jump");
        // Edge detection: the yaw turns once per press, not on every step while Jump is held.
        if (buttonDown && !buttonDownPrev) 
		{
            cameraYAngle += 90;
            SetCamera(cameraYAngle);
        }
        buttonDownPrev = buttonDown;
    }
}
