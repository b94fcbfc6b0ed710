/*
 * Checks each script on its own in a fresh scene, driving it through the same Engine calls the
 * example uses. It reads back component fields, Application flags or captured console text. The
 * constructor clears Engine's static lists, time and flags, and redirects Console to a writer for
 * each test, so no test sees another test's objects or output. PlayTo and HappensAt advance time
 * in 0.02 s frames. HappensAt requires an event to be absent 0.1 s before its time and present 0.1
 * s after it.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One test a job, each in a fresh scene; the engine's state is static, so one class runs them in turn.
public class JobTests
{
	/// <summary>
	/// Debug.Log lines and the LoadLevel and Quit messages land here, and ColLvl's test compares
	/// this text.
	/// </summary>
	StringWriter output = new StringWriter();

	public JobTests()
	{
		Engine.Reset();
		Console.SetOut(output);
	}

	/// <summary>
	/// Each call makes a new object even for a repeated name, and Find then returns the first one
	/// made.
	/// </summary>
	static T Add<T>(string name = "Game") where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}

	// Frames of 0.02 s, as the example plays them.
	static void PlayTo(float seconds)
	{
		// The 0.001 margin stops float drift in Time.time from adding a frame, so PlayTo(1) from
		// zero plays 50 frames.
		while (Time.time < seconds - 0.001f)
		{
			Engine.Frame(0.02f);
		}
	}

	// Not yet just before the given time, done just after it.
	static void HappensAt(float seconds, Func<bool> happened)
	{
		PlayTo(seconds - 0.1f);
		Assert.False(happened());
		PlayTo(seconds + 0.1f);
		Assert.True(happened());
	}

	static void Near(float expected, float actual)
	{
		// Compares with an absolute tolerance of 0.001.
		Assert.Equal(expected, actual, 0.001);
	}

	[Fact]
	public void AnimatedTextureShowsTheCellOfTheTimeAndWraps()
	{
		Material material = Add<Renderer>("Cube").material;
		GameObject.Find("Cube").AddComponent<AnimatedTextureExtendedUV>();
		Engine.Frame(0.25f);
		Assert.Equal(new Vector2(0.5f, 0.75f), material.offsets["_MainTex"]);
		Assert.Equal(new Vector2(0.25f, 0.25f), material.scales["_MainTex"]);
		Engine.Frame(0.2f);
		Assert.Equal(new Vector2(0f, 0.75f), material.offsets["_MainTex"]);
	}

	[Fact]
	public void ClickAnimatePlaysOnFire1Only()
	{
		Animation animation = Add<Animation>("Cube");
		animation.gameObject.AddComponent<ClickAnimate>();
		Engine.Frame(0.02f, "Jump");
		Assert.False(animation.isPlaying);
		Engine.Frame(0.02f, "Fire1");
		Assert.True(animation.isPlaying);
	}

	[Fact]
	public void ColLvlLogsAHitOnTheWallOnly()
	{
		GameObject ball = Add<ColLvl>("Ball").gameObject;
		// Engine.Collide tells both objects, so argument order does not matter, and the second
		// call passes the ball last.
		Engine.Collide(ball, new GameObject("Floor"));
		Assert.Equal("", output.ToString());
		Engine.Collide(new GameObject("Wall"), ball);
		Assert.Equal("Hit the floor", output.ToString().Trim());
	}

	[Fact]
	public void FreezeCamKeepsItsOffsetToTheTarget()
	{
		FreezeCam cam = Add<FreezeCam>("HighCam");
		cam.target = new GameObject("Cube").transform;
		cam.target.position = new Vector3(1f, 2f, 3f);
		// The camera starts at the origin, 1, 2, 3 short of the target. Moving the target 3 along
		// x should move the camera to 3, 0, 0.
		Engine.Frame(0.02f);
		cam.target.position = new Vector3(4f, 2f, 3f);
		Engine.Frame(0.02f);
		Assert.Equal(new Vector3(3f, 0f, 0f), cam.transform.position);
	}

	[Fact]
	public void LoadLevelButtonsLeaveOneCameraOn()
	{
		LoadLevel buttons = Add<LoadLevel>();
		buttons.LowCam = Add<Camera>("LowCam");
		buttons.HighCam = Add<Camera>("HighCam");
		// Clicks are screen points. A click at 420, 30 should turn on HighCam, 300, 30 should
		// change nothing, and 420, 60 should turn on LowCam.
		Engine.Frame(0.02f, null, new Vector2(420f, 30f));
		Assert.False(buttons.LowCam.enabled);
		Assert.True(buttons.HighCam.enabled);
		Engine.Frame(0.02f, null, new Vector2(300f, 30f));
		Assert.True(buttons.HighCam.enabled);
		Engine.Frame(0.02f, null, new Vector2(420f, 60f));
		Assert.True(buttons.LowCam.enabled);
		Assert.False(buttons.HighCam.enabled);
	}

	[Fact]
	public void LoadMenuAsksForLevelZero()
	{
		Add<LoadMenu>();
		Engine.Frame(0.02f, null, new Vector2(300f, 170f));
		Assert.Equal("0", Application.levelAsked);
	}

	[Fact]
	public void LoadRandStartsAgainOrQuits()
	{
		Add<LoadRand>();
		Engine.Frame(0.02f, null, new Vector2(300f, 170f));
		Assert.Equal("0", Application.levelAsked);
		Assert.False(Application.quit);
		Engine.Frame(0.02f, null, new Vector2(300f, 220f));
		Assert.True(Application.quit);
	}

	[Fact]
	public void LoadtenForcesLowCamAfterSixtySeconds()
	{
		Loadten timer = Add<Loadten>();
		timer.LowCam = Add<Camera>("LowCam");
		timer.HighCam = Add<Camera>("HighCam");
		// LowCam starts off, so the check can pass only once the timer turns it on.
		timer.LowCam.enabled = false;
		HappensAt(60f, () => timer.LowCam.enabled && !timer.HighCam.enabled);
	}

	[Fact]
	public void MoveCubeSwingsAlongItsTurnedDirection()
	{
		MoveCube cube = Add<MoveCube>("Cube");
		cube.transform.position = new Vector3(1f, 0f, 0f);
		// A yaw of 90 makes TransformDirection turn forward (0, 0, 1) into (1, 0, 0), so the swing
		// runs along x from 1: +5 at 1.25 s and -5 at 3.75 s.
		cube.transform.eulerAngles = new Vector3(0f, 90f, 0f);
		// A quarter and three quarters of the 5 s period.
		Engine.Frame(1.25f);
		Near(6f, cube.transform.position.x);
		Engine.Frame(2.5f);
		Near(-4f, cube.transform.position.x);
	}

	[Fact]
	public void SceneQuitQuitsAtTwoMinutes()
	{
		Add<SceneQuit>();
		HappensAt(120f, () => Application.quit);
	}

	[Fact]
	public void SceneTimersAskForTheirScenesOnTime()
	{
		AsksAt<SceneTimer0>("troll-double", 120f);
		AsksAt<SceneTimer1>("troll-third", 160f);
		AsksAt<SceneTimer2>("hobit", 60f);
		AsksAt<SceneTimer3>("fish3", 20f);
	}

	static void AsksAt<T>(string scene, float seconds) where T : Component, new()
	{
		// A reset for each timer lets each one count from zero on its own.
		Engine.Reset();
		Add<T>();
		HappensAt(seconds, () => Application.levelAsked == scene);
	}

	[Fact]
	public void ColorRunsToTheSecondColourAndBack()
	{
		Light lamp = Add<Light>("Lamp");
		color script = lamp.gameObject.AddComponent<color>();
		Engine.Frame(1f);
		Near(script.color2.b, lamp.color.b);
		Engine.Frame(1f);
		Near(script.aa.b, lamp.color.b);
	}

	[Fact]
	public void FadeDropsTheTextAndThenDestroysIt()
	{
		GUIText text = Add<GUIText>("Title");
		text.gameObject.AddComponent<fade>();
		Engine.Frame(1f);
		Near(0.8f, text.material.color.a);
		// The checks at 4.9 s and 5.1 s rely on Destroy taking the object out of the scene at
		// once.
		PlayTo(4.9f);
		Assert.NotNull(GameObject.Find("Title"));
		PlayTo(5.1f);
		Assert.Null(GameObject.Find("Title"));
	}

	[Fact]
	public void FadeAgainFadesTheOverlayInAndOut()
	{
		fadeAgain overlay = Add<fadeAgain>();
		Engine.Frame(1f);
		Near(0.7f, GUI.color.a);
		Engine.Frame(5f);
		Assert.Equal(0f, GUI.color.a);
		// fadeOut is called directly between frames, and the next 1 s frame should show an alpha
		// of 0.3.
		overlay.fadeOut();
		Engine.Frame(1f);
		Near(0.3f, GUI.color.a);
	}

	[Fact]
	public void LightsFlickerWithinTheirRange()
	{
		Light lamp = Add<Light>("Lamp");
		lamp.gameObject.AddComponent<lights>();
		Engine.Frame(0.1f);
		float first = lamp.intensity;
		// Ten seconds of 0.1 s frames, each checked to lie within 0.25 to 0.5, and the last value
		// must differ from the first.
		for (int i = 0; i < 100; i++)
		{
			Engine.Frame(0.1f);
			Assert.InRange(lamp.intensity, 0.25f, 0.5f);
		}
		Assert.NotEqual(first, lamp.intensity);
	}

	[Fact]
	public void Load2QuitsAfterFortyToFiftyNineSeconds()
	{
		Add<load2>();
		PlayTo(39.9f);
		Assert.False(Application.quit);
		PlayTo(59.5f);
		Assert.True(Application.quit);
	}

	[Fact]
	public void TeleMovesWhatCollidesToItsExit()
	{
		tele portal = Add<tele>("Portal");
		portal.teleportTo = new GameObject("Exit").transform;
		portal.teleportTo.position = new Vector3(0f, 1f, 20f);
		GameObject ball = new GameObject("Ball");
		// The ball has no scripts, so only the portal's tele hears this collision.
		Engine.Collide(ball, portal.gameObject);
		Assert.Equal(new Vector3(0f, 1f, 20f), ball.transform.position);
	}
}
