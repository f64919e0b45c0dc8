/*
 * Drives the two player scripts through the stub engine and checks what each frame leaves behind.
 * Load builds an object as the engine would and calls Awake then Start; Frame sets the keys held
 * through the static Input, runs one Update and returns the position and the true Animator flags
 * as a string. The constructor clears Input so that no key from an earlier test reads as released.
 * One test runs the example program whole, with standard input and output redirected.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Each script is loaded as the engine loads it (an object with an Animator, a Rigidbody2D and the
// script; Awake, then Start) and runs one Update a frame.
public class ScriptTests
{
	public ScriptTests ()
	{
		// Input is static: no key held in the last two frames.
		Input.NextFrame(new KeyCode[0]);
		// NextFrame moves the held set into the released-before set, so two empty frames are
		// needed to clear both sets that GetKeyUp reads.
		Input.NextFrame(new KeyCode[0]);
	}

	static dynamic Load (Type script, int speed = 0)
	{
		GameObject owner = new GameObject();
		owner.AddComponent<Animator>();
		owner.AddComponent<Rigidbody2D>();
		// AddComponent is generic, so it is bound to the runtime type by reflection; dynamic then
		// reaches the script's fields by name.
		dynamic player = typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(script).Invoke(owner, null);
		player.moveLeft = KeyCode.LeftArrow;
		player.moveRight = KeyCode.RightArrow;
		player.moveUp = KeyCode.UpArrow;
		player.moveDown = KeyCode.DownArrow;
		player.speed = speed;
		player.Awake();
		player.Start();
		return player;
	}

	// One frame with these keys held: where the object stands then, and its true flags.
	static string Frame (dynamic player, params KeyCode[] keys)
	{
		Input.NextFrame(keys);
		player.Update();
		Vector3 position = player.gameObject.transform.position;
		Animator animator = player.player;
		return $"({position.x:0.00}, {position.y:0.00}) " + string.Join(" ", animator.flags.Keys.Where(animator.GetBool));
	}

	[Fact]
	public void ExampleRunsTheSceneFromTheLinesTyped ()
	{
		// Lines starting with "hit" run no frame and print no position line, and the empty line is
		// a frame with no keys held, which brings the left release flag.
		Console.SetIn(new StringReader("LeftArrow W\nLeftArrow\n\nhit Player\nhit Crate\nJump S\n"));
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		typeof(openGame).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
		Assert.Equal(
			"playerControls (-0.04, 0.00) PressLeft | playerControls1 (0.00, 0.04) UpKeyDown\n" +
			"playerControls (-0.08, 0.00) PressLeft | playerControls1 (0.00, 0.04) UpKeyUp\n" +
			"playerControls (-0.08, 0.00) ReleaseLeft | playerControls1 (0.00, 0.04) UpKeyUp\n" +
			"something\nit Works\nsomething\nno such key: Jump\n" +
			"playerControls (-0.08, 0.00) ReleaseLeft | playerControls1 (0.00, 0.00) DownKeyDown\n",
			output.ToString());
	}

	[Theory]
	[InlineData(typeof(playerControls), "PressLeft")]
	[InlineData(typeof(playerControls1), "LeftKeyDown")]
	public void HeldKeyMovesBySpeedTimesDeltaTimeAndSetsItsPressFlagAlone (Type script, string pressLeft)
	{
		// With deltaTime 0.02, a move of 0.04 means a speed of 2, although Load passes 0.
		Assert.Equal("(-0.04, 0.00) " + pressLeft, Frame(Load(script), KeyCode.LeftArrow));
	}

	[Theory]
	[InlineData(typeof(playerControls), "PressDown", "ReleaseDown", "ReleaseLeft")]
	[InlineData(typeof(playerControls1), "DownKeyDown", "DownKeyUp", "LeftKeyUp")]
	public void StartSetsSpeedTwoTheLastKeyWinsAndAReleaseFlagComesWithTheKeyUp (Type script, string pressDown, string releaseDown, string releaseLeft)
	{
		// The speed of 5 set here is expected to be replaced by Start, since each frame still
		// moves 0.04.
		dynamic player = Load(script, 5);
		Assert.Equal("(-0.04, -0.04) " + pressDown, Frame(player, KeyCode.LeftArrow, KeyCode.DownArrow));
		Assert.Equal("(-0.08, -0.04) " + releaseDown, Frame(player, KeyCode.LeftArrow));
		Assert.Equal("(-0.08, -0.04) " + releaseLeft, Frame(player));
	}

	[Theory]
	[InlineData(typeof(playerControls))]
	[InlineData(typeof(playerControls1))]
	public void VelocityStopsEveryFrameWhetherTheDownKeyIsHeldJustReleasedOrUntouched (Type script)
	{
		dynamic player = Load(script);
		Rigidbody2D body = player.rigidbody2D;
		// The down key held, then just released, then untouched.
		foreach (KeyCode[] keys in new[] { new[] { KeyCode.DownArrow }, new KeyCode[0], new KeyCode[0] })
		{
			body.velocity = new Vector2 { x = 3, y = 4 };
			Frame(player, keys);
			Assert.Equal((0f, 0f), (body.velocity.x, body.velocity.y));
		}
	}
}
