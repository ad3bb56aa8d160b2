using UnityEngine;
using System.Collections;

/// <summary>
/// Timed screen that moves on to another scene by itself after a delay.
/// </summary>
public class enterroom : MonoBehaviour {
	
	public int roomtoenter; //The scene getting entered.
	public float timegiven; // The time the game waits when the player enters the scene.

	// Use this for initialization
	void Start () {
		// The timer starts once the scene loads. No input can skip or cancel it.
		StartCoroutine(enterlater());
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	IEnumerator enterlater(){
		// The wait uses scaled time, so the delay stretches if Time.timeScale is lowered.
		yield return new WaitForSeconds (timegiven);
		Application.LoadLevel (roomtoenter);
	}
}
