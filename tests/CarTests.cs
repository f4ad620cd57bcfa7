/*
 * Exercises ArabaScript on a car built as its scene holds it. StartedCar wires the headlights,
 * front wheels, wheel meshes and engine sound, then launches ArabayiCalistir as a coroutine; Drive
 * sets the forward input v and plays 0.1 s frames under the stub Engine. The tests check starting,
 * top speed and steering, when stopping is allowed, the headlights, reverse and ResetPosition.
 */
using UnityEngine;
using Xunit;

public class CarTests : SceneTest {

	// The car as its scene holds it, headlights off; the engine is started as the car's UI does.
	static ArabaScript StartedCar()
	{
		GameObject car = new GameObject("Araba");
		car.AddComponent<Rigidbody>();
		car.AddComponent<AudioSource>();
		ArabaScript araba = car.AddComponent<ArabaScript>();
		araba.far = new GameObject("Far");
		araba.far.SetActive(false);
		araba.motorGucu = 20;
		araba.maksimumHiz = 10;
		araba.maksimumTekerAcisi = 30;
		araba.arabaCalismaSesi = new AudioClip();
		araba.solOnTeker = Add<WheelCollider>("SolOnTeker");
		araba.sagOnTeker = Add<WheelCollider>("SagOnTeker");
		araba.solOnTekerMesh = new GameObject("SolOnTekerMesh").transform;
		araba.sagOnTekerMesh = new GameObject("SagOnTekerMesh").transform;
		araba.tekerMeshler = new[] { araba.solOnTekerMesh, araba.sagOnTekerMesh };
		// Runs the coroutine only to its first yield. The tests expect the engine not to be
		// running after 1 s of game time, but running after 2 s.
		araba.StartCoroutine(araba.ArabayiCalistir());
		return araba;
	}

	static void Drive(ArabaScript araba, float v, int frames)
	{
		araba.v = v;
		for (int i = 0; i < frames; i++)
		{
			Engine.Frame(0.1f);
		}
	}

	[Fact]
	public void StartedCarSpeedsUpToItsTopSpeedAndSteersLessAsItGoes()
	{
		Arayuz.geceModu = true;
		ArabaScript araba = StartedCar();
		Assert.NotNull(GameObject.Find("One shot audio"));
		Engine.Frame(1);
		Assert.False(araba.ArabaCalisiyorMu());
		Engine.Frame(1);
		Assert.True(araba.ArabaCalisiyorMu());
		Assert.True(araba.far.activeSelf);

		araba.h = 1;
		Drive(araba, 0, 1);
		// At rest, h = 1 is expected to give 60 degrees, twice the maksimumTekerAcisi of 30.
		Assert.Equal(60, araba.solOnTeker.steerAngle, 3);

		Drive(araba, 1, 30);
		// Capped at maksimumHiz, plus at most one step's push.
		Assert.InRange(araba.rigidbody.velocity.magnitude, 9.9f, 12.1f);
		// At top speed the same h = 1 gives 12 degrees, a fifth of the 60 at rest.
		Assert.Equal(12, araba.sagOnTeker.steerAngle, 3);
		Assert.Equal(0.9f, araba.audio.pitch, 3);
		// The stub clamps volume to 0..1, so any larger value the script sets reads as exactly 1.
		Assert.Equal(1, araba.audio.volume);
	}

	[Fact]
	public void CarStopsOnlyWhenSlowAndItsLightsSwitchOnlyWhileRunning()
	{
		ArabaScript araba = StartedCar();
		Engine.Frame(2);
		Assert.False(araba.far.activeSelf);
		Drive(araba, 1, 10);
		araba.ArabayiDurdur();
		Assert.True(araba.ArabaCalisiyorMu());

		Drive(araba, 0, 100);
		// After 100 frames with no throttle the speed has fallen under 0.25. The same
		// ArabayiDurdur call that was refused at speed now stops the engine.
		Assert.InRange(araba.rigidbody.velocity.magnitude, 0, 0.25f);
		araba.FarlariAc(true);
		Assert.True(araba.far.activeSelf);
		araba.ArabayiDurdur();
		Assert.False(araba.ArabaCalisiyorMu());
		Assert.False(araba.far.activeSelf);
		Assert.Null(GameObject.Find("One shot audio"));

		araba.FarlariAc(true);
		Assert.False(araba.far.activeSelf);
	}

	[Fact]
	public void ReverseBacksTheCarAndResetPositionPutsItUprightAtRest()
	{
		ArabaScript araba = StartedCar();
		Engine.Frame(2);
		Drive(araba, -1, 1);
		// The car faces world z here, so backing up shows as a negative z velocity.
		Assert.True(araba.rigidbody.velocity.z < 0);

		araba.transform.position = new Vector3(3, 2, 7);
		araba.transform.rotation = Quaternion.AngleAxis(90, Vector3.forward);
		araba.ResetPosition();
		Near(new Vector3(0, 0.5f, 7), araba.transform.position);
		Assert.Equal(Quaternion.identity, araba.transform.rotation);
		Near(Vector3.zero, araba.rigidbody.velocity);
	}
}
