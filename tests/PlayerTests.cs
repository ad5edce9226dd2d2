/*
 * Checks how zPlayer pushes the ball, turns and follows with the camera, plays its hit clip and
 * handles losing lives. Near compares vectors within 1e-4 to absorb float error.
 */
using UnityEngine;
using Xunit;

public class PlayerTests : SceneTest {
	static void Near(Vector3 expected, Vector3 actual) {
		Assert.True((expected - actual).magnitude < 1e-4f, $"expected {expected}, got {actual}");
	}

	[Fact]
	public void AxesAndJoystickPushTheBallRelativeToTheCameraAndJumpTurnsIt() {
		zPlayer player = Player();
		Engine.Frame();
		Engine.SetAxis("Vertical", 1);
		player.joystick.position = new Vector2(0.5f, 0);
		Engine.Frame();
		// The camera is tilted down 30 degrees; the force stays flat: speed 20 for one 0.02 s step.
		Near(new Vector3(0.2f, 0, 0.4f), player.rigidbody.velocity);

		Engine.SetButton("Jump", true);
		Engine.Frame();
		// Jump turns the view 90 degrees about up: forward goes from (0, -0.5, 0.866) to (0.866,
		// -0.5, 0).
		Near(new Vector3(0.866f, -0.5f, 0), player.mainCam.transform.forward);
	}

	[Fact]
	public void JumpHeldDownTurnsTheCameraOnce() {
		zPlayer player = Player();
		Engine.SetButton("Jump", true);
		// Three frames held: three turns would face the other way.
		Engine.Frames(3);
		Near(new Vector3(0.866f, -0.5f, 0), player.mainCam.transform.forward);
		Engine.SetButton("Jump", false);
		Engine.Frame();
		Engine.SetButton("Jump", true);
		Engine.Frame();
		// A fresh press turns the view once more, to the opposite of the starting view.
		Near(new Vector3(0, -0.5f, -0.866f), player.mainCam.transform.forward);
	}

	[Fact]
	public void OnlyAFastCollisionPlaysTheHitClip() {
		zPlayer player = Player();
		Engine.Frame();
		player.rigidbody.velocity = new Vector3(0, 0, 1);
		Assert.Contains("sound: hit", Output(() => player.gameObject.SendMessage("OnCollisionEnter", new Collision())));
		player.rigidbody.velocity = new Vector3(0, 0, 0.8f);
		// The hit clip plays at speed 1 but not at 0.8, so its threshold lies between them.
		Assert.Equal("", Output(() => player.gameObject.SendMessage("OnCollisionEnter", new Collision())));
	}

	[Fact]
	public void CameraFollowsFiveUnitsBackAlongItsView() {
		zPlayer player = Player();
		player.transform.position = new Vector3(3, 1, 2);
		Engine.Frame();
		Near(player.transform.position - 5 * player.mainCam.transform.forward, player.mainCam.transform.position);
	}

	[Fact]
	public void DieTriggerSendsTheBallBackToTheLatestCheckpointForALife() {
		zPlayer player = Player();
		zCheckpoint checkpoint = Make<zCheckpoint>();
		checkpoint.transform.position = new Vector3(0, 1, 15);
		zDieTrigger water = Make<zDieTrigger>();
		water.gameObject.AddComponent<AudioSource>();
		Engine.Frame();
		Vector3 startView = player.mainCam.transform.forward;
		// The Player() ball starts with three lives.
		Assert.Equal(3, HealthControl.LIVES);

		Enter(checkpoint, player);
		Engine.SetButton("Jump", true);
		Engine.SetAxis("Vertical", 1);
		// Ten frames of pushing with Jump held move the ball and turn the view, so the reset has
		// something to undo.
		Engine.Frames(10);
		Enter(water, player);
		Assert.True(water.audio.isPlaying);
		Assert.Equal(checkpoint.transform.position, player.transform.position);
		Assert.Equal(Vector3.zero, player.rigidbody.velocity);
		Near(startView, player.mainCam.transform.forward);
		Assert.Equal(2, HealthControl.LIVES);
	}

	[Fact]
	public void LosingTheLastLifeGivesNineAndLoadsGameOverFromTheStart() {
		zPlayer player = Player();
		player.transform.position = new Vector3(1, 1, 1);
		zCheckpoint checkpoint = Make<zCheckpoint>();
		checkpoint.transform.position = new Vector3(0, 1, 15);
		Engine.Frame();
		Enter(checkpoint, player);
		HealthControl.LIVES = 1;
		player.Reset();
		// Losing the last life gives nine lives and loads game over, and the ball returns to where
		// it stood at its first frame, not to the checkpoint.
		Assert.Equal(9, HealthControl.LIVES);
		Assert.Equal("game over", Application.loadedLevelName);
		Assert.Equal(new Vector3(1, 1, 1), player.transform.position);
	}
}
