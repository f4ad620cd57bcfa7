/*
 * Tests the small scene scripts one by one under the stub Engine: camera cycling, objects copying
 * a target's position or rotation, the snow following the drone, the spinning propeller, the
 * square picture placed from the screen size, the delayed joystick and the drone body's start-up
 * reset.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ObjectTests : SceneTest {

	[Fact]
	public void ChangeCamCyclesTheThreeCameras()
	{
		CameraChanger changer = Add<CameraChanger>("CameraChanger");
		Camera[] cameras = { changer.Cam1 = Add<Camera>("Cam1"), changer.Cam2 = Add<Camera>("Cam2"), changer.Cam3 = Add<Camera>("Cam3") };
		foreach (int active in new[] { 0, 1, 2, 0 })
		{
			Engine.Frame(0.1f);
			// Only the first camera is on after the first frame. Each ChangeCam moves on to the
			// next camera, wrapping from the third back to the first.
			Assert.Equal(new[] { active == 0, active == 1, active == 2 }, cameras.Select(camera => camera.enabled));
			changer.ChangeCam();
		}
	}

	[Fact]
	public void FollowersCopyTheirTargets()
	{
		GameObject target = new GameObject("QuadCopter");
		target.transform.position = new Vector3(1, 2, 3);
		target.transform.rotation = Quaternion.AngleAxis(30, Vector3.up);
		Same same = Add<Same>("Same");
		same.Parent = target;
		SameRotation sameRotation = Add<SameRotation>("SameRotation");
		sameRotation.Obj2 = target;
		Engine.Frame(0.1f);
		Near(target.transform.position, same.transform.position);
		Assert.Equal(target.transform.rotation, same.transform.rotation);
		Assert.Equal(target.transform.localRotation, sameRotation.transform.localRotation);
	}

	[Fact]
	public void SnowKeepsToTheTargetLess100OnZ()
	{
		Snow snow = Add<Snow>("Snow");
		snow.Target = new GameObject("QuadCopter");
		snow.Target.transform.position = new Vector3(1, 2, 3);
		Engine.Frame(0.1f);
		Engine.Frame(0.1f);
		// z is 3 - 100 = -97, while x and y equal the target's.
		Near(new Vector3(1, 2, -97), snow.transform.position);
	}

	[Fact]
	public void PropellerTurnsAboutBackEachFrame()
	{
		Turn propeller = Add<Turn>("Propeller");
		Engine.Frame(0.1f);
		// 500 degrees about back: up turns to (sin 140, cos 140, 0).
		Near(new Vector3(0.6428f, -0.7660f, 0), propeller.transform.rotation * Vector3.up);
	}

	[Fact]
	public void FixedSizePictureIsASquarePlacedFromTheScreenSize()
	{
		Screen.width = 1000;
		Screen.height = 500;
		GUITexture picture = Add<GUITexture>("Picture");
		picture.gameObject.AddComponent<FixedSize>();
		Engine.Frame(0.1f);
		// On a 1000 x 500 screen the square is 150 on each side, placed at 750, 50.
		Assert.Equal(750, picture.pixelInset.x, 3);
		Assert.Equal(50, picture.pixelInset.y, 3);
		Assert.Equal(150, picture.pixelInset.width, 3);
		Assert.Equal(150, picture.pixelInset.height, 3);
	}

	[Fact]
	public void JoystickAppearsAFifthOfASecondAfterStart()
	{
		JoystickDelay delay = Add<JoystickDelay>("JoystickDelay");
		delay.RightJoystick = new GameObject("RightJoystick");
		Engine.Frame(0);
		Engine.Frame(0.125f);
		// Game time is 0.125 s, still short of 0.2 s; the next frame reaches 0.25 s.
		Assert.False(delay.RightJoystick.activeSelf);
		Engine.Frame(0.125f);
		Assert.True(delay.RightJoystick.activeSelf);
	}

	[Fact]
	public void DroneBodyStartsInTimeWithItsRotationFrozen()
	{
		Time.timeScale = 0.5f;
		Rigidbody body = Add<Rigidbody>("QuadCopter");
		body.isKinematic = true;
		body.gameObject.AddComponent<Reset>();
		// Start runs in this frame despite the 0.5 time scale. Afterwards the scale is 1, rotation
		// is frozen and the body is no longer kinematic.
		Engine.Frame(0.1f);
		Assert.Equal(1, Time.timeScale);
		Assert.True(body.freezeRotation);
		Assert.False(body.isKinematic);
	}
}
