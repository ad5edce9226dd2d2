/*
 * Checks the cannon's turning, firing and rate, and the projectile's timed removal. Cannon builds
 * a cannon aimed at a given transform, with a Rigidbody prefab kept outside the scene and a child
 * spawnPoint one unit ahead. Projectiles finds the live copies by name.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CannonTests : SceneTest {
	static zCannon Cannon(Transform target) {
		zCannon cannon = Make<zCannon>();
		cannon.lookAtTarget = target;
		GameObject projectile = Engine.Prefab("Projectile");
		projectile.AddComponent<Rigidbody>();
		cannon.projectile = projectile.transform;
		Transform spawnPoint = new GameObject("spawnPoint").transform;
		spawnPoint.position = new Vector3(0, 0, 1);
		spawnPoint.parent = cannon.transform;
		return cannon;
	}

	static Rigidbody[] Projectiles() {
		return GameObject.scene.Where(g => g.name == "Projectile").Select(g => (Rigidbody)g.GetComponent(typeof(Rigidbody))).ToArray();
	}

	[Fact]
	public void CannonTurnsToItsTargetAndFiresFromItsSpawnPoint() {
		zCannon cannon = Cannon(new GameObject("Target").transform);
		cannon.lookAtTarget.position = new Vector3(10, 0, 0);
		cannon.angularSpeed = 10;
		Engine.Frame();
		// One 0.02 s frame at angular speed 10 slerps a fifth of the way to the target.
		Quaternion turned = Quaternion.Slerp(Quaternion.identity, Quaternion.LookRotation(new Vector3(10, 0, 0)), 0.2f);
		// Forward vectors are compared instead of quaternions, because a rotation and its negation
		// are the same turn.
		Assert.True((turned * Vector3.forward - cannon.transform.forward).magnitude < 1e-4f);
		// The first shot comes once the time of its Start has passed.
		Assert.Empty(Projectiles());
		Engine.Frame();
		Rigidbody shot = Assert.Single(Projectiles());
		Assert.Equal(new Vector3(0, 0, 1), shot.transform.position);
		// The shot starts at the spawn point and moves along the cannon's forward at 40 units a
		// second.
		Assert.True((shot.velocity - cannon.transform.forward * 40).magnitude < 1e-3f);
		Engine.Frames(20);
		Assert.True(cannon.transform.forward.x > 0.99f);
	}

	[Fact]
	public void CannonFiresOncePerFireRate() {
		zCannon cannon = Cannon(new GameObject("Target").transform);
		cannon.fireRate = 1;
		// These copies have no SelfDestruct, so all of them stay: 100 frames are 2 s and hold two
		// shots, and 5 more frames bring the third.
		Engine.Frames(100);
		Assert.Equal(2, Projectiles().Length);
		Engine.Frames(5);
		Assert.Equal(3, Projectiles().Length);
	}

	[Fact]
	public void ProjectileIsRemovedLifeTimeSecondsAfterItAppears() {
		GameObject prefab = Engine.Prefab("Projectile");
		prefab.AddComponent<SelfDestruct>().lifeTime = 0.1f;
		GameObject shot = (GameObject)Object.Instantiate(prefab, Vector3.zero, Quaternion.identity);
		// Checked at 0.08 s and 0.12 s, one frame either side of the 0.1 s lifetime.
		Engine.Frames(4);
		Assert.True(shot);
		Engine.Frames(2);
		Assert.False(shot);
		Assert.DoesNotContain(shot, GameObject.scene);
	}
}
