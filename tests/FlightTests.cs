/*
 * Tests the drone's scripts on hand-built objects under the stub Engine: RiseAndFall's up and down
 * buttons, Move and the model scripts following the phone's tilt, Ring handing on to the next ring
 * and the parking image, TimeControl's countdown, loss and ad count, and ShowFul's ads. Touches
 * and acceleration are written into Input before each frame. The static flags
 * RiseAndFall.StartingPosition and TimeControl.Lost change what several of these scripts do.
 */
using StartApp;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FlightTests : SceneTest {

	// The quadcopter with its buttons on a 1000 x 500 screen: up covers (75..165, 125..215), down (75..165, 25..115).
	static RiseAndFall Drone()
	{
		Screen.width = 1000;
		Screen.height = 500;
		GameObject quadCopter = new GameObject("QuadCopter");
		quadCopter.AddComponent<AudioSource>();
		RiseAndFall rise = quadCopter.AddComponent<RiseAndFall>();
		rise.QuadCopter = quadCopter;
		rise.UpButton = Add<GUITexture>("UpButton");
		rise.UpButtonPressed = Add<GUITexture>("UpButtonPressed");
		rise.DownButton = Add<GUITexture>("DownButton");
		rise.DownButtonPressed = Add<GUITexture>("DownButtonPressed");
		rise.MapFrame = Add<GUITexture>("MapFrame");
		// A zero-length frame runs Start with a deltaTime of 0, so the layout asserted below is in
		// place before anything moves.
		Engine.Frame(0);
		return rise;
	}

	static void Hold(float x, float y)
	{
		Input.touches = new[] { new Touch { position = new Vector2(x, y), phase = TouchPhase.Stationary } };
		Engine.Frame(0.5f);
	}

	[Fact]
	public void HeldUpButtonLiftsTheDrone()
	{
		RiseAndFall rise = Drone();
		Assert.Equal(705, rise.MapFrame.pixelInset.x, 3);
		Assert.Equal(145, rise.MapFrame.pixelInset.height, 3);
		Assert.Equal(125, rise.UpButton.pixelInset.y, 3);
		Assert.Equal(25, rise.DownButton.pixelInset.y, 3);
		Assert.True(RiseAndFall.StartingPosition);

		// (100, 150) lies inside the up button's 75..165 by 125..215. One 0.5 s frame lifts the
		// drone by 1, which is 2 units a second.
		Hold(100, 150);
		Near(new Vector3(0, 1, 0), rise.transform.position);
		Assert.True(rise.UpButtonPressed.enabled);
		Assert.False(RiseAndFall.StartingPosition);

		Input.touches = new Touch[0];
		Engine.Frame(0.5f);
		Assert.False(rise.UpButtonPressed.enabled);
	}

	[Fact]
	public void DownButtonWorksOnlyAfterTheFirstUp()
	{
		RiseAndFall rise = Drone();
		// (100, 50) lies in the down button. Before any up press, it neither moves the drone nor
		// shows the pressed image.
		Hold(100, 50);
		Near(Vector3.zero, rise.transform.position);
		Assert.False(rise.DownButtonPressed.enabled);

		Hold(100, 150);
		Hold(100, 50);
		// Rising for one 0.5 s frame and falling for the next brings the drone back to zero.
		Near(Vector3.zero, rise.transform.position);
		Assert.True(rise.DownButtonPressed.enabled);
	}

	[Fact]
	public void OnceLostTheSoundStopsAndTheButtonsDoNothing()
	{
		RiseAndFall rise = Drone();
		TimeControl.Lost = true;
		Hold(100, 150);
		Near(Vector3.zero, rise.transform.position);
		Assert.True(RiseAndFall.StartingPosition);
		Assert.False(rise.audio.isPlaying);
	}

	static Move Tilted(float x, float y)
	{
		Move move = Add<Move>("QuadCopter");
		move.Stats = Add<GUIText>("Stats");
		// The single 1 s frame makes each expected position a full second's movement.
		Input.acceleration = new Vector3(x, y, 0);
		Engine.Frame(1);
		return move;
	}

	[Fact]
	public void TiltMovesTheDroneSidewaysAndForward()
	{
		Move move = Tilted(0.5f, -0.25f);
		Near(new Vector3(-5.625f, 0, 2.5f), move.transform.position);
		Assert.Equal("-25", move.Stats.text);

		PressBack();
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void TiltInTheDeadZoneHoldsAndBeyondItMovesEitherWay()
	{
		// An acceleration y of -0.5 holds the drone still. The values 0.5 and -0.75, on either
		// side of it, move it opposite ways along x.
		Near(Vector3.zero, Tilted(0, -0.5f).transform.position);
		Near(new Vector3(-10, 0, 0), Tilted(0, 0.5f).transform.position);
		Near(new Vector3(6, 0, 0), Tilted(0, -0.75f).transform.position);
	}

	[Fact]
	public void TiltDoesNothingBeforeTheFirstUpOrOnceLost()
	{
		// Both flags are static, so each case sets them itself.
		RiseAndFall.StartingPosition = true;
		Near(Vector3.zero, Tilted(0.5f, 0.5f).transform.position);
		RiseAndFall.StartingPosition = false;
		TimeControl.Lost = true;
		Near(Vector3.zero, Tilted(0.5f, 0.5f).transform.position);
	}

	[Fact]
	public void ModelPitchesAndRollsWithTheTilt()
	{
		Quad_LR pitch = Add<Quad_LR>("Model");
		Clone_FB roll = Add<Clone_FB>("Clone");
		Input.acceleration = new Vector3(0.5f, -0.5f, 0);
		Engine.Frame(0.1f);
		// Quaternions compare field by field, so the rotation must match this AngleAxis result
		// exactly.
		Assert.Equal(Quaternion.AngleAxis(-22.5f, Vector3.left), pitch.transform.rotation);
		Assert.Equal(Quaternion.AngleAxis(32.5f, Vector3.forward), roll.transform.rotation);
	}

	// A ring inside its holder, as the scene nests them, with the next ring waiting hidden.
	static Ring RingIn(string holder, GameObject parkingImage)
	{
		Ring ring = Add<Ring>("Ring");
		ring.transform.parent = new GameObject(holder).transform;
		ring.NextRing = new GameObject("Next" + holder);
		ring.NextRing.SetActive(false);
		ring.ParkingImage = parkingImage;
		return ring;
	}

	[Fact]
	public void EnteringRingsShowsTheNextAndTheLastShowsParking()
	{
		GameObject parkingImage = new GameObject("ParkingImage");
		Ring first = RingIn("Ring1", parkingImage), last = RingIn("Ring2", parkingImage);
		last.IsLastRing = true;
		Engine.Frame(0.1f);
		Assert.False(parkingImage.activeSelf);

		first.gameObject.SendMessage("OnTriggerEnter", Add<Collider>("QuadCopter"));
		Assert.True(first.NextRing.activeSelf);
		// Find gives null for an inactive or a destroyed object, so either way the entered ring's
		// holder is gone.
		Assert.Null(GameObject.Find("Ring1"));
		Assert.False(parkingImage.activeSelf);

		last.gameObject.SendMessage("OnTriggerEnter", Add<Collider>("QuadCopter"));
		Assert.True(parkingImage.activeSelf);
	}

	[Fact]
	public void OnceLostEnteringARingDoesNothing()
	{
		Ring ring = RingIn("Ring1", new GameObject("ParkingImage"));
		TimeControl.Lost = true;
		ring.gameObject.SendMessage("OnTriggerEnter", Add<Collider>("QuadCopter"));
		Assert.False(ring.NextRing.activeSelf);
		Assert.NotNull(GameObject.Find("Ring1"));
	}

	static TimeControl Clock(float seconds)
	{
		TimeControl clock = Add<TimeControl>("TimeControl");
		clock.MaxValue = seconds;
		clock.Timer = Add<Text>("Timer");
		clock.GameOverMenu = new GameObject("GameOverMenu");
		clock.AdObject = Add<ShowFul>("AdObject").gameObject;
		return clock;
	}

	[Fact]
	public void CountdownShowsTheTimeAndAtZeroTheRoundIsLost()
	{
		TimeControl clock = Clock(61.5f);
		Engine.Frame(0.5f);
		// 61.5 s less the 0.5 s frame leaves 61 s, shown as 01:01:00. Likewise 13.25 s less 1 s
		// shows 00:12:25, so the fields read minutes, seconds and hundredths.
		Assert.Equal("01:01:00", clock.Timer.text);
		Assert.False(clock.GameOverMenu.activeSelf);

		// A 61 s frame runs past zero, yet the timer reads 00:00:00 rather than a negative time.
		Engine.Frame(61);
		Assert.Equal("00:00:00", clock.Timer.text);
		Assert.True(TimeControl.Lost);
		Assert.True(clock.GameOverMenu.activeSelf);
	}

	[Fact]
	public void TimerShowsHundredths()
	{
		TimeControl clock = Clock(13.25f);
		Engine.Frame(1);
		Assert.Equal("00:12:25", clock.Timer.text);
	}

	[Fact]
	public void OnLoseStopsTheClock()
	{
		TimeControl clock = Clock(10);
		Engine.Frame(1);
		clock.OnLose();
		Engine.Frame(1);
		Assert.True(TimeControl.Lost);
		// After OnLose, the next 1 s frame leaves the timer at 10 - 1 = 9 s.
		Assert.Equal("00:09:00", clock.Timer.text);
	}

	// Plays a round to its loss and returns how many ads it showed.
	static int AdsOnLoss()
	{
		int shownBefore = StartAppWrapper.shownAds;
		TimeControl clock = Clock(0.5f);
		Engine.Frame(0.5f);
		Engine.Frame(0.5f);
		// Destroying the clock drops its coroutines and stops its Update, so one round does not
		// act on the next.
		Object.Destroy(clock.gameObject);
		return StartAppWrapper.shownAds - shownBefore;
	}

	[Fact]
	public void AnAdShowsOnTheThirdLossAndNotOnTheSecond()
	{
		// An AdCount of 1 brings the first loss to 2 with no ad, and the second to 3 with one ad.
		PlayerPrefs.SetInt("AdCount", 1);
		Assert.Equal(0, AdsOnLoss());
		Assert.Equal(1, AdsOnLoss());
		Assert.Equal(3, PlayerPrefs.GetInt("AdCount"));
	}

	[Fact]
	public void AdsShowOnTheFirstSceneAndWhenAsked()
	{
		// shownAds is static and Engine.Reset does not clear it, so counts are taken relative to
		// its value here.
		int shownBefore = StartAppWrapper.shownAds;
		ShowFul ads = Add<ShowFul>("AdObject");
		ads.FirstScene = true;
		Engine.Frame(0.1f);
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Assert.Equal(shownBefore + 1, StartAppWrapper.shownAds);

		ads.ShowFreeGames();
		Assert.Equal(shownBefore + 2, StartAppWrapper.shownAds);
	}
}
