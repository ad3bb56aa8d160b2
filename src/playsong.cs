using UnityEngine;

public class playsong : MonoBehaviour
{
	public AudioSource battletheme;
	// Use this for initialization
	void Start ()
	{
		// Plays once on scene start. Whether it loops depends on the AudioSource settings.
		battletheme.Play ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
