using UnityEngine;

/// <summary>
/// Main menu buttons that start the game, quit or show the credits.
/// </summary>
public class entermenu : MonoBehaviour {
	
	/// <summary>
	/// Build index of the scene to load, set on each button in the Inspector.
	/// </summary>
	public int required; //The room one is needed to enter for the button.

	// Use this for initialization
	void Start (){
	}
	
	// Update is called once per frame
	void Update (){
	
	}
	public void Enterroom(){//When the player presses the button.
		Application.LoadLevel (required);
	}
	public void Exitroom(){
		// Quit has no effect in the editor. It only ends a built player.
		Application.Quit();
	}
	public void Creditroom() {
		Application.LoadLevel(29);
	}
}
