/*
 * Same keyboard movement and Animator driving as playerControls, but with KeyDown/KeyUp bool names
 * instead of Press/Release. Update checks left, right, up and down in that order, and each branch
 * moves the transform and clears all bools before setting one, so the last key checked wins. The
 * Rigidbody2D velocity is zeroed at the end of each frame.
 */
using UnityEngine;

[System.Serializable]
public class playerControls1 : MonoBehaviour
{

	public void Start ()
	{
		// Runs after Awake, so the Animator is fetched twice; speed becomes 2 whatever the
		// Inspector held.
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
	/// Resets all eight bools; the names must match parameters in the Animator controller, since
	/// only the bool set afterwards should stay true.
	/// </summary>
	public void TurnAllStatesFalse()
	 
	{	
		player.SetBool("LeftKeyDown", false);
		player.SetBool("RightKeyDown", false);
		player.SetBool("UpKeyDown", false);
		player.SetBool("DownKeyDown", false);
		
		player.SetBool("LeftKeyUp", false);
		player.SetBool("RightKeyUp", false);
		player.SetBool("UpKeyUp", false);
		player.SetBool("DownKeyUp", false);
	}
	
	
	public void Update ()
	{
		//move character left
		if(Input.GetKey(moveLeft))
		{
		// Speed 2 gives 2 units per second whatever the frame rate, since deltaTime scales each
		// step.
		gameObject.transform.position = gameObject.transform.position + Vector3.left * Time.deltaTime * speed;//converting kps into meters
		TurnAllStatesFalse();
		player.SetBool("LeftKeyDown", true);
		}
		
		//Bool LeftKeyUp is used to create an idle state
		else if(Input.GetKeyUp(moveLeft))
		{
		TurnAllStatesFalse();
		player.SetBool("LeftKeyUp", true);
		}
		
		if(Input.GetKey(moveRight))
		{
		TurnAllStatesFalse();
		player.SetBool("RightKeyDown", true);
		gameObject.transform.position = gameObject.transform.position + Vector3.right * Time.deltaTime * speed;//converting kps into meters
		}
		else if(Input.GetKeyUp(moveRight))
		{
		TurnAllStatesFalse();
		player.SetBool("RightKeyUp", true);
		}
		
		if(Input.GetKey(moveUp))
		{
		TurnAllStatesFalse();
		player.SetBool("UpKeyDown", true);
		gameObject.transform.position = gameObject.transform.position + Vector3.up * Time.deltaTime * speed;//converting kps into meters
		}
		else if(Input.GetKeyUp(moveUp))
		{
		TurnAllStatesFalse();
		player.SetBool("UpKeyUp", true);
		}
		
		// Down is checked last, so holding it with any other key leaves DownKeyDown as the active
		// state.
		if(Input.GetKey(moveDown))
		{
		gameObject.transform.position = gameObject.transform.position + Vector3.down * Time.deltaTime * speed;//converting kps into meters
		TurnAllStatesFalse();
		player.SetBool("DownKeyDown", true);	
					
		}
		else if(Input.GetKeyUp(moveDown))
		{
		TurnAllStatesFalse();
		player.SetBool("DownKeyUp", true);		
		}
		//code to fix velocity bug
		{
		// Clears physics velocity each frame so the body only moves by the transform shifts above.
		Vector2 velocity = rigidbody2D.velocity;
		velocity.x = 0;
		velocity.y = 0;
		rigidbody2D.velocity = velocity;
		}
	}
}
