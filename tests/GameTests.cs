/*
 * Drives the game only through Program.Run's typed commands, then checks the resulting state: the
 * start menu, the bird's fall and flap, the camera, scoring, background moves, pipe heights, game
 * over, restart and quit. xunit builds a new instance for each test, so the constructor reloads
 * scene 0 every time. It also points the console at a StringWriter, which the tests search for
 * sounds and printed labels.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;
using static Program;

// The stand-in's state is static, so the tests stay in this one class, which xunit runs in turn.
public class GameTests
{
	private readonly StringWriter output = new StringWriter();
	private static GameManager Game => GameManager._instance;
	private static Rigidbody Bird => Find("Bird").GetComponent<Rigidbody>();

	public GameTests()
	{
		Console.SetOut(output);
		Program.Load();
	}

	private static void Run(params string[] lines) => Array.ForEach(lines, Program.Run);

	[Fact]
	public void AClickInTheStartMenuStartsTheRun()
	{
		Assert.True(GameMenu._instance.gameObject.activeSelf);
		Run("click");
		Assert.Equal(GameManager.GAMESTATE_RUNNING, Game.GameState);
		Assert.False(GameMenu._instance.gameObject.activeSelf);
	}

	[Fact]
	public void BirdFallsFlapsAndStepsItsWings()
	{
		Run("wait 60", "click", "wait 4");
		Assert.Equal(1f / 3, Bird.GetComponent<Renderer>().material.offset.x);
		Run("wait 30");
		Assert.True(Bird.velocity.y < 0);
		Assert.Equal(3f, Bird.velocity.x);
		Run("click");
		// The test expects the click frame's Update to set an upward speed of 5; that frame's
		// gravity step then takes 9.81 × 1/60 ≈ 0.1635 off, leaving about 4.836, compared to three
		// decimals.
		Assert.Equal(5 - 9.81f / 60, Bird.velocity.y, 3);
		Assert.Contains("sound: Bird", output.ToString());
	}

	[Fact]
	public void CameraKeepsPaceAndStopsAtTheEnd()
	{
		Run("click", "wait 20", "hit Pipe1 Bird", "wait 10");
		Assert.Equal(Bird.transform.position.x, Find("Camera").transform.position.x, 3);
		Assert.Equal(0, Find("Camera").GetComponent<Rigidbody>().velocity.x);
	}

	[Fact]
	public void OnlyTheBirdLeavingScoreScoresAndSpeedsUp()
	{
		Run("click", "exit Score Pipe1", "exit Score Bird", "exit Score Bird");
		Assert.Equal(2, Game.score);
		// Three plus 0.1 for each of the two scores; the exit by Pipe1 adds nothing.
		Assert.Equal(3.2f, AddScore._instance.speed, 3);
		Assert.Contains("sound: Score", output.ToString());
		// Engine.Draw sends OnGUI after the status line, so the score label is the last line
		// printed.
		Assert.EndsWith("得 分 : 2" + Environment.NewLine, output.ToString());
	}

	[Fact]
	public void OnlyTheBirdAtMoveTriggerMovesTheBackground()
	{
		Run("click", "enter MoveTrigger Pipe1", "enter MoveTrigger Bird");
		Assert.Equal(32, Game.firstBg.position.x);
	}

	[Fact]
	public void EachPipeTakesItsOwnRandomHeight()
	{
		// Load only sends Awake; this one frame also runs each script's Start and Update before
		// the heights are read.
		Run("wait 1");
		float height = Find("Pipe1").transform.position.y;
		Assert.InRange(height, -3, 2);
		Assert.NotEqual(height, Find("Pipe2").transform.position.y);
	}

	[Fact]
	public void ACollisionEndsTheRunForGood()
	{
		Run("click", "wait 5", "hit Pipe2 Bird");
		// Taken right after the hit, so the later frames can be shown not to move the bird.
		Vector3 position = Bird.transform.position;
		Run("click", "wait 10");
		Assert.Contains("sound: Pipe2", output.ToString());
		Assert.Equal(GameManager.GAMESTATE_END, Game.GameState);
		Assert.True(OverMenu._instance.gameObject.activeSelf);
		Assert.False(Bird.useGravity);
		Assert.Equal(position, Bird.transform.position);
		Assert.Equal(0, Bird.GetComponent<Renderer>().material.offset.x);
	}

	[Fact]
	public void RestartWorksOnlyFromTheGameOverMenu()
	{
		// This restart is ignored because the game-over menu is hidden, so the score stays at 1.
		Run("click", "exit Score Bird", "restart");
		Assert.Equal(1, Game.score);
		float height = Find("Pipe1").transform.position.y;
		Run("hit Pipe1 Bird", "restart");
		Assert.Equal(GameManager.GAMESTATE_MENU, Game.GameState);
		Assert.Equal(0, Game.score);
		Assert.Equal(3f, AddScore._instance.speed);
		Assert.True(GameMenu._instance.gameObject.activeSelf);
		Assert.NotEqual(height, Find("Pipe1").transform.position.y);
	}

	[Fact]
	public void QuitEndsTheProgram()
	{
		// quit sets quitCalled, so Main stops before reading the restart line, which would
		// otherwise bring back the MENU state.
		Console.SetIn(new StringReader("hit Pipe1 Bird\nquit\nrestart\n"));
		Program.Main();
		Assert.True(Application.quitCalled);
		Assert.DoesNotContain("MENU", output.ToString());
	}
}
