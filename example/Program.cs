// Plays the engine's part: loads the scene, calls Awake and Start, then runs one frame a line of
// standard input, the words being the names of the keys held; "hit TAG" reports that an object
// tagged TAG ran into the wall.
using System;
using System.Linq;
using UnityEngine;

GameObject one = new GameObject { tag = "Player" };
one.AddComponent<Animator>();
one.AddComponent<Rigidbody2D>();
playerControls player1 = one.AddComponent<playerControls>();
player1.moveLeft = KeyCode.LeftArrow;
player1.moveRight = KeyCode.RightArrow;
player1.moveUp = KeyCode.UpArrow;
player1.moveDown = KeyCode.DownArrow;

GameObject two = new GameObject();
two.AddComponent<Animator>();
two.AddComponent<Rigidbody2D>();
playerControls1 player2 = two.AddComponent<playerControls1>();
player2.moveLeft = KeyCode.A;
player2.moveRight = KeyCode.D;
player2.moveUp = KeyCode.W;
player2.moveDown = KeyCode.S;

wallInteraction wall = new GameObject().AddComponent<wallInteraction>();
MonoBehaviour[] scripts = { player1, player2, wall, new GameObject().AddComponent<openGame>() };
Call("Awake");
Call("Start");

string line;
while ((line = Console.ReadLine()) != null)
{
	string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (words.Length == 2 && words[0] == "hit")
	{
		wall.OnCollisionEnter2D(new Collision2D { gameObject = new GameObject { tag = words[1] } });
		continue;
	}
	foreach (string word in words.Where(w => !Enum.IsDefined(typeof(KeyCode), w)))
		Console.WriteLine("no such key: " + word);
	Input.NextFrame(words.Where(w => Enum.IsDefined(typeof(KeyCode), w)).Select(Enum.Parse<KeyCode>));
	Call("Update");
	Console.WriteLine(Show(player1, player1.player) + " | " + Show(player2, player2.player));
}

// As the engine sends a message: each script that has the method runs it.
void Call (string method)
{
	foreach (MonoBehaviour script in scripts)
		script.GetType().GetMethod(method)?.Invoke(script, null);
}

string Show (MonoBehaviour script, Animator animator)
{
	Vector3 position = script.gameObject.transform.position;
	return $"{script.GetType().Name} ({position.x:0.00}, {position.y:0.00}) " + string.Join(" ", animator.flags.Keys.Where(animator.GetBool));
}
