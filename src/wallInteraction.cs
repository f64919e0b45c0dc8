/*
 * Logs each 2D collision, plus a second message when the colliding object's tag is Player.
 */
using UnityEngine;

[System.Serializable]
public class wallInteraction : MonoBehaviour
{
	public void OnCollisionEnter2D (Collision2D colInfo)
	{
		Debug.Log("something");
		if(colInfo.gameObject.tag == "Player")
		Debug.Log("it Works");
	}
	
}
