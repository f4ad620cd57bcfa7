// Plays the engine's part for one level of the game: creates the level's objects as its scene would
// hold them, with the real scripts and their public fields wired, then plays frames with the
// stand-in's Engine.Frame, touching and tilting as a player would and sending OnTriggerEnter when the
// drone reaches a ring, as the physics engine would.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

static class Program {

	static T Add<T>(string name) where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}

	// A ring inside its holder, as the scene nests them.
	static Ring RingAt(string holder, Vector3 position, GameObject parkingImage)
	{
		Ring ring = Add<Ring>(holder + "Ring");
		ring.transform.parent = new GameObject(holder).transform;
		ring.transform.position = position;
		ring.ParkingImage = parkingImage;
		return ring;
	}

	static void Main()
	{
		GameObject quadCopter = new GameObject("QuadCopter");
		quadCopter.AddComponent<Rigidbody>();
		quadCopter.AddComponent<AudioSource>();
		Collider body = quadCopter.AddComponent<Collider>();
		quadCopter.AddComponent<Reset>();
		quadCopter.AddComponent<Move>().Stats = Add<GUIText>("Stats");
		RiseAndFall rise = quadCopter.AddComponent<RiseAndFall>();
		rise.QuadCopter = quadCopter;
		rise.UpButton = Add<GUITexture>("UpButton");
		rise.UpButtonPressed = Add<GUITexture>("UpButtonPressed");
		rise.DownButton = Add<GUITexture>("DownButton");
		rise.DownButtonPressed = Add<GUITexture>("DownButtonPressed");
		rise.MapFrame = Add<GUITexture>("MapFrame");
		Add<Quad_LR>("Model");
		Add<Turn>("Propeller");

		GameObject parkingImage = new GameObject("ParkingImage");
		Ring[] rings = { RingAt("Ring1", new Vector3(0, 4, 0), parkingImage), RingAt("Ring2", new Vector3(-9.8f, 4, 4), parkingImage) };
		rings[0].NextRing = rings[1].transform.parent.gameObject;
		rings[0].NextRing.SetActive(false);
		rings[1].NextRing = parkingImage;
		rings[1].IsLastRing = true;

		TimeControl clock = Add<TimeControl>("TimeControl");
		clock.MaxValue = 12;
		clock.Timer = Add<Text>("Timer");
		clock.GameOverMenu = new GameObject("GameOverMenu");
		clock.AdObject = Add<ShowFul>("AdObject").gameObject;

		CameraChanger cameraChanger = Add<CameraChanger>("CameraChanger");
		Camera[] cameras = { cameraChanger.Cam1 = Add<Camera>("Cam1"), cameraChanger.Cam2 = Add<Camera>("Cam2"), cameraChanger.Cam3 = Add<Camera>("Cam3") };
		Manager manager = Add<Manager>("Manager");

		// Up is held for the first 2 s; then the phone is tilted forward and left until 5 s.
		Touch upHeld = new Touch { position = new Vector2(170, 240), phase = TouchPhase.Stationary };
		for (int frame = 1; frame <= 13 * 8; frame++)
		{
			float seconds = frame / 8f;
			Input.touches = seconds <= 2 ? new[] { upHeld } : new Touch[0];
			Input.acceleration = seconds > 2 && seconds <= 5 ? new Vector3(0.4f, -0.3f, 0) : new Vector3(0, -0.5f, 0);
			if (frame % 24 == 0)
			{
				cameraChanger.ChangeCam();
			}

			Engine.Frame(0.125f);

			foreach (Ring ring in rings.Where(ring => GameObject.Find(ring.transform.parent.gameObject.name) != null))
			{
				if ((ring.transform.position + quadCopter.transform.position * -1).magnitude < 1.5f)
				{
					ring.gameObject.SendMessage("OnTriggerEnter", body);
				}
			}

			if (frame % 8 == 0)
			{
				string activeRing = rings.Select(ring => ring.transform.parent.gameObject.name).FirstOrDefault(name => GameObject.Find(name) != null) ?? "none";
				Console.WriteLine("{0,2} s  timer {1}  drone {2}  ring {3}  parking {4}  camera {5}  lost {6}  game over menu {7}",
					seconds, clock.Timer.text, quadCopter.transform.position, activeRing, parkingImage.activeSelf,
					cameras.First(camera => camera.enabled).gameObject.name, TimeControl.Lost, clock.GameOverMenu.activeSelf);
			}
		}

		manager.PlayAgain("Level1");
		Console.WriteLine("Play again asks for level " + Application.loadedLevelName);
	}
}
