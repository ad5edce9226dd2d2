using System;
using System.IO;
using UnityEngine;
using Xunit;

// The stand-in's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on an empty scene at time zero, with three lives as the game starts.</summary>
public abstract class SceneTest {
	protected SceneTest() {
		Engine.Clear();
		HealthControl.LIVES = 3;
	}

	/// <summary>A new scene object tagged tag, carrying the component T.</summary>
	protected static T Make<T>(string tag = "Untagged") where T : Component, new() {
		return new GameObject(typeof(T).Name) { tag = tag }.AddComponent<T>();
	}

	/// <summary>The ball as the level holds it: tagged Player, with its camera, score text and joystick.</summary>
	protected static zPlayer Player() {
		GameObject ball = new GameObject("Ball") { tag = "Player" };
		ball.AddComponent<Rigidbody>();
		ball.AddComponent<Collider>();
		zPlayer player = ball.AddComponent<zPlayer>();
		player.mainCam = Make<Camera>();
		player.gui = Make<GUIText>();
		player.joystick = Make<Joystick>();
		player.hitClip = new AudioClip { name = "hit" };
		return player;
	}

	/// <summary>What the engine's physics sends when other's collider enters the trigger.</summary>
	protected static void Enter(Component trigger, Component other) {
		trigger.gameObject.SendMessage("OnTriggerEnter", other.collider);
	}

	/// <summary>What the scripts write to the console while action runs.</summary>
	protected static string Output(Action action) {
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try {
			action();
		}
		finally {
			Console.SetOut(console);
		}
		return output.ToString();
	}
}
