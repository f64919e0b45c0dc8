/*
 * A Unity component whose Start and Update hooks run no code.
 */
using UnityEngine;

[System.Serializable]
public class openGame : MonoBehaviour
{

	public void Start ()
	{
	}
	
	
	public void Update ()
	{
	
	}
	    
}
