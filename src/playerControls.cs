/*
 * Moves a GameObject with four Inspector-bound keys by shifting its transform each frame, and
 * drives an Animator through eight Press/Release bools. Awake and Start both fetch the Animator
 * into player, which every later SetBool call relies on. Update checks left, right, up and down in
 * that order. Each branch first clears all bools through TurnAllStatesFalse, so the last key
 * checked that frame decides the animation state. The frame ends by zeroing the Rigidbody2D
 * velocity, so only the transform shifts move the object.
 */
using UnityEngine;

[System.Serializable]
public class playerControls : MonoBehaviour
{

	public void Start ()
	{
		// Start runs after Awake, so the Animator is fetched twice, and speed is forced to 2,
		// replacing any value set in the Inspector.
		player = (Animator)GetComponent(typeof(Animator));
		speed = 2;
	}
	
	
	public KeyCode moveLeft; 
	public KeyCode moveRight;
	public KeyCode moveUp;
	public KeyCode moveDown;
	public Sprite charLeft;
	public Sprite charRight;
	public Sprite charBottom;
	public Sprite charUp;
	public int speed;
	public Animator player;
	 
	public void Awake ()
	{
		player = (Animator)GetComponent(typeof(Animator));

	}
	/// <summary>
	/// Clears all eight bools so that at most one is true after the caller sets its own. With left
	/// and down held, PressDown is the one left true.
	/// </summary>
	public void TurnAllStatesFalse()
	{
		player.SetBool("ReleaseUp", false);
		player.SetBool("ReleaseDown", false);
		player.SetBool("ReleaseRight", false);
		player.SetBool("ReleaseLeft", false);
		
		player.SetBool("PressUp", false);
		player.SetBool("PressDown", false);
		player.SetBool("PressRight", false);
		player.SetBool("PressLeft", false);
	}
	
	
	public void Update ()
	{
		//move character left
		if(Input.GetKey(moveLeft))
		{
		// With speed 2 at 60 frames per second, deltaTime is about 0.0167, so the object moves
		// about 0.033 units a frame, or 2 units a second. Holding two keys moves along both axes
		// at once.
		gameObject.transform.position = gameObject.transform.position + Vector3.left * Time.deltaTime * speed;//converting kps into meters
		TurnAllStatesFalse();
		player.SetBool("PressLeft", true);
		}
		//Bool ReleaseLeft is used to create an idle state
		else if(Input.GetKeyUp(moveLeft))
		{
		TurnAllStatesFalse();
		player.SetBool("ReleaseLeft", true);
		}
		
		if(Input.GetKey(moveRight))
		{
		TurnAllStatesFalse();
		player.SetBool("PressRight", true);
		gameObject.transform.position = gameObject.transform.position + Vector3.right * Time.deltaTime * speed;//converting kps into meters
		}
		else if(Input.GetKeyUp(moveRight))
		{
		TurnAllStatesFalse();
		player.SetBool("ReleaseRight", true);
		}
		
		if(Input.GetKey(moveUp))
		{
		TurnAllStatesFalse();
		player.SetBool("PressUp", true);
		gameObject.transform.position = gameObject.transform.position + Vector3.up * Time.deltaTime * speed;//converting kps into meters
		}
		else if(Input.GetKeyUp(moveUp))
		{
		TurnAllStatesFalse();
		player.SetBool("ReleaseUp", true);
		}
		
		if(Input.GetKey(moveDown))
		{
		gameObject.transform.position = gameObject.transform.position + Vector3.down * Time.deltaTime * speed;//converting kps into meters
		TurnAllStatesFalse();
		player.SetBool("PressDown", true);	
					
		}
		else if(Input.GetKeyUp(moveDown))
		{
		TurnAllStatesFalse();
		player.SetBool("ReleaseDown", true);		
		}
		
		{
		// Velocity is a struct copy, so it is changed on a local and written back.
		Vector2 velocity = rigidbody2D.velocity;
		// Movement comes only from transform changes, so any velocity left by physics, such as
		// collisions, is wiped every frame.
		velocity.x = 0;
		velocity.y = 0;
		rigidbody2D.velocity = velocity;
		}
	}
}
