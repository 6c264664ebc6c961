// The start, doing the engine's part: builds scene 0, runs frames, and turns typed commands into
// clicks and physics events.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
	public static void Main()
	{
		// The scene exists before the first command is read; the loop ends at end of input or once
		// Application.Quit has set quitCalled, which is checked before each read, so no line after
		// a quit is read.
		Load();
		string line;
		while (!Application.quitCalled && (line = Console.ReadLine()) != null) {
			Run(line);
		}
	}

	public static void Load()
	{
		// LoadScene calls sceneBuilder at once, so it has to be set first.
		SceneManager.sceneBuilder = Build;
		SceneManager.LoadScene(0);
	}

	/// <summary>
	/// The index is ignored, so every load rebuilds the same objects. References such as buttons,
	/// Rigidbody and Renderer are put into fields here, before LoadScene sends Awake.
	/// </summary>
	private static void Build(int scene)
	{
		GameManager manager = new GameObject("GameManager").AddComponent<GameManager>();
		new GameObject("GameMenu").AddComponent<GameMenu>();
		GameObject overMenu = new GameObject("OverMenu");
		overMenu.AddComponent<OverMenu>().RestartBtn = new Button();
		overMenu.AddComponent<QuitScript>().quitBtn = new Button();
		GameObject bird = new GameObject("Bird");
		bird.tag = "Player";
		BirdFly birdFly = bird.AddComponent<BirdFly>();
		birdFly.rb = bird.AddComponent<Rigidbody>();
		birdFly.birdcd = bird.AddComponent<Collider>();
		birdFly.rend = bird.AddComponent<Renderer>();
		bird.AddComponent<AudioSource>();
		GameObject camera = new GameObject("Camera");
		camera.AddComponent<FollowBird>().Crb = camera.AddComponent<Rigidbody>();
		GameObject score = new GameObject("Score");
		score.AddComponent<AddScore>();
		score.AddComponent<AudioSource>();
		manager.firstBg = new GameObject("Background").transform;
		new GameObject("MoveTrigger").AddComponent<MoveTrigger>().currentBg = manager.firstBg;
		foreach (string name in new[] { "Pipe1", "Pipe2" }) {
			GameObject pipe = new GameObject(name);
			pipe.AddComponent<Pipes>();
			pipe.AddComponent<HitTrigger>();
			pipe.AddComponent<Collider>();
			pipe.AddComponent<AudioSource>();
		}
	}

	/// <summary>
	/// Gives the first object with that name, or null when there is none.
	/// </summary>
	public static GameObject Find(string name) => Engine.objects.Find(o => o.name == name);

	private static void Click(Button button)
	{
		// A click reaches a button only while the game-over menu shows, so restart or quit typed
		// at any other time just runs a frame.
		if (OverMenu._instance.gameObject.activeSelf) {
			button.onClick.Invoke();
		}
	}

	// Runs one command, then at least one frame, and draws.
	public static void Run(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		GameObject target = words.Length > 1 ? Find(words[1]) : null;
		// The Collider of the object named third, or null when the name is unknown or the object
		// has none; a null turns enter, exit and hit into the help text.
		Collider other = words.Length > 2 ? Find(words[2])?.GetComponent<Collider>() : null;
		int frames = 1;
		switch (words.Length > 0 ? words[0] : "") {
			case "click":
				// Engine.Frame clears mouseDown at the end of its frame, so exactly one frame's
				// Updates see the click.
				Input.mouseDown = true;
				break;
			// "wait 60" runs 60 frames, one simulated second; a count that does not parse fails
			// the guard and falls to the help text.
			case "wait" when words.Length > 1 && int.TryParse(words[1], out frames):
				break;
			case "enter" when other != null:
				target?.SendMessage("OnTriggerEnter", other);
				break;
			case "exit" when other != null:
				target?.SendMessage("OnTriggerExit", other);
				break;
			case "hit" when other != null:
				// The Collision carries nothing; the object named third only has to exist with a
				// Collider.
				target?.SendMessage("OnCollisionEnter", new Collision());
				break;
			case "restart":
				Click(OverMenu._instance.RestartBtn);
				break;
			case "quit":
				Click(OverMenu._instance.GetComponent<QuitScript>().quitBtn);
				break;
			default:
				// No frame runs and nothing is drawn for an unknown command.
				Console.WriteLine("commands: click, wait N, enter/exit/hit A B, restart, quit");
				return;
		}
		for (int i = 0; i < frames; i++) {
			Engine.Frame();
		}
		Draw();
	}

	private static void Draw()
	{
		GameManager game = GameManager._instance;
		Rigidbody bird = Find("Bird").GetComponent<Rigidbody>(), camera = Find("Camera").GetComponent<Rigidbody>();
		// GameState indexes this array, so state 1 prints RUNNING.
		Console.WriteLine($"{new[] { "MENU", "RUNNING", "END" }[game.GameState]} score {game.score} speed {AddScore._instance.speed:F2} | bird {bird.transform.position} v {bird.velocity}"
			+ $" gravity {bird.useGravity} offset {bird.GetComponent<Renderer>().material.offset.x:F2} | camera {camera.transform.position} v {camera.velocity}"
			+ $" | background {game.firstBg.position.x} | pipes {Find("Pipe1").transform.position.y:F2} {Find("Pipe2").transform.position.y:F2}"
			+ $" | menus{(GameMenu._instance.gameObject.activeSelf ? " start" : "")}{(OverMenu._instance.gameObject.activeSelf ? " game-over" : "")}");
		Engine.Draw();
	}
}
