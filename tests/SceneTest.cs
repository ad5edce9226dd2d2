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
