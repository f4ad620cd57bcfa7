using System;
using UnityEngine;
using Xunit;

// The scripts share static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from a clean state and builds its objects as a scene would.</summary>
public abstract class SceneTest {

	protected SceneTest()
	{
		Engine.Reset();
		TimeControl.Lost = false;
		RiseAndFall.StartingPosition = false;
		Arayuz.geceModu = false;
	}

	protected static T Add<T>(string name) where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}

	protected static void Near(Vector3 expected, Vector3 actual)
	{
		Assert.True(Math.Abs(expected.x - actual.x) < 0.001f && Math.Abs(expected.y - actual.y) < 0.001f && Math.Abs(expected.z - actual.z) < 0.001f, "expected " + expected + ", got " + actual);
	}

	protected static void PressBack()
	{
		Input.keys.Add(KeyCode.Escape);
		Engine.Frame(0.1f);
	}
}
