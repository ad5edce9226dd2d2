/*
 * Checks that one OnTriggerStay from the player's collider starts liftObject moving by vLiftSpeed
 * each frame, and that OnTriggerExit sends it back to its starting place.
 */
using UnityEngine;
using Xunit;

public class LiftTests : SceneTest {
	[Fact]
	public void LiftRisesToItsMaxHeightAndSinksBackToItsStart() {
		zPlayer player = Player();
		zLiftTrigger trigger = Make<zLiftTrigger>();
		trigger.liftObject = new GameObject("Lift");
		trigger.vLiftSpeed = new Vector3(0, 0.25f, 0);
		trigger.fMaxHeight = 0.6f;
		Engine.Frame();
		trigger.gameObject.SendMessage("OnTriggerStay", player.collider);
		// Another collider staying in the trigger beside the player stops nothing.
		trigger.gameObject.SendMessage("OnTriggerStay", Make<Collider>());
		Engine.Frame();
		Assert.Equal(0.25f, trigger.liftObject.transform.position.y);
		Engine.Frames(5);
		// Five more steps of 0.25 would pass 1.5, but the lift stops at fMaxHeight 0.6.
		Assert.Equal(0.6f, trigger.liftObject.transform.position.y);

		trigger.gameObject.SendMessage("OnTriggerExit", player.collider);
		Engine.Frame();
		// 0.6 - 0.25 = 0.35, compared to five decimals to allow for float error; five more frames
		// end at the start, not below it.
		Assert.Equal(0.35f, trigger.liftObject.transform.position.y, 5);
		Engine.Frames(5);
		Assert.Equal(Vector3.zero, trigger.liftObject.transform.position);
	}

	[Fact]
	public void PlatformSinksWhileThePlayerStaysAndClimbsBackAfter() {
		zPlayer player = Player();
		Lscufund platform = Make<Lscufund>();
		platform.liftObject = new GameObject("Platform");
		platform.liftObject.transform.position = new Vector3(0, 5, 0);
		platform.vLiftSpeed = new Vector3(0, 0.5f, 0);
		Engine.Frame();
		platform.gameObject.SendMessage("OnTriggerStay", player.collider);
		Engine.Frames(2);
		// The platform moves down instead: 5 - 2 × 0.5 = 4.
		Assert.Equal(4, platform.liftObject.transform.position.y);

		platform.gameObject.SendMessage("OnTriggerExit", player.collider);
		Engine.Frames(5);
		Assert.Equal(new Vector3(0, 5, 0), platform.liftObject.transform.position);
	}
}
