using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Button handlers for the fighter and room menus. A paid fighter button only loads its battle
/// scene if the saved coins cover the price.
/// </summary>
public class enterbattle : MonoBehaviour {
	
	/// <summary>
	/// Copy of the saved coin count, read once when the scene starts and then kept in step with
	/// each purchase.
	/// </summary>
	private int homey;//Initialize the money.

	// Use this for initialization
	void Start (){
		// GetInt gives 0 when "banks" has never been saved, so a new player can only take the free
		// entries.
		homey = PlayerPrefs.GetInt("banks");//Obtain the Coins of the player.
	}
	
	// Update is called once per frame
	void Update (){
		
	}

	public void Clickmifune(){

		// The check uses >=, so an exact balance is accepted and leaves 0. For example, 5 coins
		// buys this entry and leaves nothing.
		if (homey >= 5){
			homey -= 5;
			// The new balance is saved before the scene changes, because this object and its copy
			// of the coins are gone once the load happens.
			PlayerPrefs.SetInt("banks", homey);
			Application.LoadLevel(5);
		}
		
	}
	//Players:
	public void Clickitachi(){
		// Each paid button follows the same steps: check the price, deduct it, save, then load
		// that fighter's scene. Prices and scene indices are set per button.
		if (homey >= 80){
			homey -= 80;
			PlayerPrefs.SetInt("banks", homey);
			Application.LoadLevel(7);
		}
	}
	public void Clickedoitachi(){
		if (homey >= 120){
			homey -= 120;
			PlayerPrefs.SetInt("banks", homey);
			Application.LoadLevel(8);
		}
	}
	public void Clicksasukerinnegan(){
		if (homey >= 400){
			homey -= 400;
			PlayerPrefs.SetInt("banks", homey);
			Application.LoadLevel(9);
		}
	}
	public void Clickminato(){
		if (homey >= 233){
			homey -= 233;
			PlayerPrefs.SetInt("banks", homey);
			Application.LoadLevel(10);
		}
	}
	public void Clickhinata(){
		if (homey >= 55){
			homey -= 55;
			PlayerPrefs.SetInt("banks", homey);
			Application.LoadLevel(11);
		}
	}
	public void Clickhasirama(){
		if (homey >= 500){
			homey -= 500;
			PlayerPrefs.SetInt("banks", homey);
			Application.LoadLevel(12);
		}
	}
	public void Clicknarutohokage(){
		if (homey >= 100){
			homey -= 100;
			PlayerPrefs.SetInt("banks", homey);
			Application.LoadLevel(13);
		}
	}
	public void Clickmadara(){
		if (homey >= 150){
			homey -= 150;
			PlayerPrefs.SetInt("banks", homey);
			Application.LoadLevel(14);
		}
	}
	public void Clickshishu(){
		if (homey >= 300){
			homey -= 300;
			PlayerPrefs.SetInt("banks", homey);
			Application.LoadLevel(15);
		}
	}
	public void Clicksai(){
		if (homey >= 1000){
			homey -= 1000;
			PlayerPrefs.SetInt("banks", homey);
			Application.LoadLevel(16);
		}
	}
	/// <summary>
	/// This entry has no price, so it loads whatever the balance is.
	/// </summary>
	public void Clickboruto(){
		Application.LoadLevel(6);
	}
	//Players2:
	public void Clicksecondroom(){//Rooms 2.
		// Room buttons only change pages and never touch the coin balance.
		Application.LoadLevel(17);
	}
	public void Clickfirstroom(){
		Application.LoadLevel(4);
	}
	public void Clickchocho(){
		if (homey >= 237){
			homey -= 237;
			PlayerPrefs.SetInt("banks", homey);
			Application.LoadLevel(19);
		}
	}
	public void Clickmitsuki(){
		if (homey >= 350){
			homey -= 350;
			PlayerPrefs.SetInt("banks", homey);
			Application.LoadLevel(18);
		}
	}
	public void Clickstl(){
		if (homey >= 510){
			homey -= 510;
			PlayerPrefs.SetInt("banks", homey);
			Application.LoadLevel(20);
		}
	}
	public void Clickyakura(){
		if (homey >= 8){
			homey -= 8;
			PlayerPrefs.SetInt("banks", homey);
			Application.LoadLevel(21);
		}
	}
	public void Clickinojin(){
		if (homey >= 1500){
			homey -= 1500;
			PlayerPrefs.SetInt("banks", homey);
			Application.LoadLevel(22);
		}
	}
	public void Clickkisame(){
		if (homey >= 450){
			homey -= 450;
			PlayerPrefs.SetInt("banks", homey);
			Application.LoadLevel(23);
		}
	}
	public void Clickkabuto(){
		if (homey >= 450){
			homey -= 450;
			PlayerPrefs.SetInt("banks", homey);
			Application.LoadLevel(25);
		}
	}
	public void Clickyamato(){
		if (homey >= 900){
			homey -= 900;
			PlayerPrefs.SetInt("banks", homey);
			Application.LoadLevel(24);
		}
	}
	public void Clickorochimaru(){
		if (homey >= 950){
			homey -= 950;
			PlayerPrefs.SetInt("banks", homey);
			Application.LoadLevel(26);
		}
	}
	public void Clickakatsuhi(){
		if (homey >= 400){
			homey -= 400;
			PlayerPrefs.SetInt("banks", homey);
			Application.LoadLevel(28);
		}
	}
	public void Clickkaguya(){
		if (homey >= 2600){
			homey -= 2600;
			PlayerPrefs.SetInt("banks", homey);
			// The scene index here (27) is lower than the one used by the button above (28).
			// Buttons are not listed in scene order.
			Application.LoadLevel(27);
		}
	}
	public void Clicktenten(){
		if (homey >= 800){
			homey -= 800;
			PlayerPrefs.SetInt("banks", homey);
			Application.LoadLevel(30);
		}
	}
	public void Clickdeidera(){
		if (homey >= 340){
			homey -= 340;
			PlayerPrefs.SetInt("banks", homey);
			Application.LoadLevel(31);
		}
	}
	//Players3:
	public void Clickthirdroom(){
		Application.LoadLevel(32);
	}
	public void Clickiwebe(){
		if (homey >= 300){
			homey -= 300;
			PlayerPrefs.SetInt("banks", homey);
			Application.LoadLevel(33);
		}
	}
}
