// The host's part: builds one scene of every script, as a scene file would, and plays it from typed commands.
using System;
using System.Collections.Generic;
using UnityEngine;

// Builds one object per role with its scripts attached, wires the references between them, then
// reads commands from standard input until the input ends or Application.quit is set. Each valid
// command does one of two things: it plays frames through Engine.Frame, or it reports a collision
// through Engine.Collide. After it, two lines of scene state are printed. Fields set after
// AddComponent still reach each script's Start, because Start is sent only in the first Frame.
// Engine walks objects in creation order, so Cube's scripts run before Game's in every frame.
GameObject cube = new GameObject("Cube");
Material cubeMaterial = cube.AddComponent<Renderer>().material;
Animation cubeAnimation = cube.AddComponent<Animation>();
cube.AddComponent<MoveCube>();
cube.AddComponent<AnimatedTextureExtendedUV>();
cube.AddComponent<ClickAnimate>();
GameObject ball = new GameObject("Ball");
ball.AddComponent<ColLvl>();
new GameObject("Wall");
GameObject exit = new GameObject("Exit");
exit.transform.position = new Vector3(0f, 1f, 20f);
new GameObject("Portal").AddComponent<tele>().teleportTo = exit.transform;
Camera lowCam = new GameObject("LowCam").AddComponent<Camera>();
Camera highCam = new GameObject("HighCam").AddComponent<Camera>();
highCam.enabled = false;
highCam.transform.position = new Vector3(0f, 10f, -10f);
highCam.gameObject.AddComponent<FreezeCam>().target = cube.transform;
GameObject lamp = new GameObject("Lamp");
Light light = lamp.AddComponent<Light>();
lamp.AddComponent<color>();
lamp.AddComponent<lights>();
GameObject title = new GameObject("Title");
Material titleMaterial = title.AddComponent<GUIText>().material;
title.AddComponent<fade>();
GameObject game = new GameObject("Game");
LoadLevel cameraButtons = game.AddComponent<LoadLevel>();
cameraButtons.LowCam = lowCam;
cameraButtons.HighCam = highCam;
Loadten cameraTimer = game.AddComponent<Loadten>();
cameraTimer.LowCam = lowCam;
cameraTimer.HighCam = highCam;
game.AddComponent<LoadMenu>();
game.AddComponent<LoadRand>();
game.AddComponent<fadeAgain>().fadeOutTexture = new Texture2D(); // a blank placeholder
game.AddComponent<SceneTimer0>();
game.AddComponent<SceneTimer1>();
game.AddComponent<SceneTimer2>();
game.AddComponent<SceneTimer3>();
game.AddComponent<SceneQuit>();
game.AddComponent<load2>();

string line;
while (!Application.quit && (line = Console.ReadLine()) != null)
{
	string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	// The command with its count of words, as each form has one.
	string command = words.Length > 0 ? words[0] + words.Length : "";
	// For "wait 1" the command is "wait2". Starting at 0.001 rather than 0 absorbs float rounding,
	// so the loop plays exactly 50 frames of 0.02 s. A wait of 0.001 s or less plays no frame but
	// still prints the state.
	if (command == "wait2" && float.TryParse(words[1], out float seconds))
	{
		for (float played = 0.001f; played < seconds && !Application.quit; played += 0.02f)
		{
			Engine.Frame(0.02f);
		}
	}
	else if (command == "click3" && float.TryParse(words[1], out float x) && float.TryParse(words[2], out float y))
	{
		Engine.Frame(0.02f, null, new Vector2(x, y));
	}
	else if (command == "press2")
	{
		// The button counts for this one frame only, because each Frame replaces Input.button.
		Engine.Frame(0.02f, words[1]);
	}
	else if (command == "hit3" && GameObject.Find(words[1]) is GameObject a && GameObject.Find(words[2]) is GameObject b)
	{
		Engine.Collide(a, b);
	}
	else
	{
		Console.WriteLine("Not a command, or no such object: " + line);
		// Skips the state lines, so a bad command leaves nothing but this message.
		continue;
	}
	// Destroy takes Title out of the scene, so Find tells whether it is gone, while titleMaterial
	// still holds its last colour.
	string titleAlpha = GameObject.Find("Title") == null ? "gone" : titleMaterial.color.a.ToString("F2");
	Console.WriteLine($"{Time.time:F2} s: cube {cube.transform.position}, texture {cubeMaterial.offsets.GetValueOrDefault("_MainTex")}, animation {cubeAnimation.isPlaying}; ball {ball.transform.position}");
	Console.WriteLine($"  {(highCam.enabled ? "HighCam" : "LowCam")} on, HighCam {highCam.transform.position}; light {light.color.r:F2} {light.color.g:F2} {light.color.b:F2} x {light.intensity:F2}; title {titleAlpha}; overlay {GUI.color.a:F2}");
}
