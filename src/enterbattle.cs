/*
 * Spends the player's saved coins to open battle scenes. Start reads the balance from the
 * PlayerPrefs key "banks" into coins once. Each paid button handler then checks that coins covers
 * its price, subtracts the price, writes the new balance back under the same key and loads a scene
 * by build index. When the balance is too low, the handler does nothing. A few handlers load a
 * scene without charging anything.
 */
using UnityEngine;
using UnityEngine.UI;

public class enterbattle : MonoBehaviour {
	
	/// <summary>
	/// Cached balance that every handler spends from, so a change to "banks" made elsewhere after
	/// Start is overwritten by the next purchase.
	/// </summary>
	private int coins;//Initialize the money.

	// Use this for initialization
	void Start (){
		// PlayerPrefs.GetInt gives 0 when the key has never been set, so a new player cannot
		// afford any paid scene here.
		coins = PlayerPrefs.GetInt("banks");//Obtain the Coins of the player.
	}
	
	// Update is called once per frame
	void Update (){
		
	}

	public void Clickmifune(){

		// The check is >=, so an exact balance is enough: with 5 coins this leaves 0 and still
		// loads the scene.
		if (coins >= 5){
			coins -= 5;
			// The balance is saved before the scene loads, which keeps the charge, because the
			// field is only filled from PlayerPrefs again in a later Start.
			PlayerPrefs.SetInt("banks", coins);
			Application.LoadLevel(5);
		}
		
	}
	//Players:
	public void Clickitachi(){
		if (coins >= 80){
			coins -= 80;
			PlayerPrefs.SetInt("banks", coins);
			Application.LoadLevel(7);
		}
	}
	public void Clickedoitachi(){
		if (coins >= 120){
			coins -= 120;
			PlayerPrefs.SetInt("banks", coins);
			Application.LoadLevel(8);
		}
	}
	public void Clicksasukerinnegan(){
		if (coins >= 400){
			coins -= 400;
			PlayerPrefs.SetInt("banks", coins);
			Application.LoadLevel(9);
		}
	}
	public void Clickminato(){
		if (coins >= 233){
			coins -= 233;
			PlayerPrefs.SetInt("banks", coins);
			Application.LoadLevel(10);
		}
	}
	public void Clickhinata(){
		// Example: with 100 coins this stores 45 in "banks" and loads scene 11; with 54 coins
		// nothing changes.
		if (coins >= 55){
			coins -= 55;
			PlayerPrefs.SetInt("banks", coins);
			Application.LoadLevel(11);
		}
	}
	public void Clickhasirama(){
		if (coins >= 500){
			coins -= 500;
			PlayerPrefs.SetInt("banks", coins);
			Application.LoadLevel(12);
		}
	}
	public void Clicknarutohokage(){
		if (coins >= 100){
			coins -= 100;
			PlayerPrefs.SetInt("banks", coins);
			Application.LoadLevel(13);
		}
	}
	public void Clickmadara(){
		if (coins >= 150){
			coins -= 150;
			PlayerPrefs.SetInt("banks", coins);
			Application.LoadLevel(14);
		}
	}
	public void Clickshishu(){
		if (coins >= 300){
			coins -= 300;
			PlayerPrefs.SetInt("banks", coins);
			Application.LoadLevel(15);
		}
	}
	public void Clicksai(){
		if (coins >= 1000){
			coins -= 1000;
			PlayerPrefs.SetInt("banks", coins);
			Application.LoadLevel(16);
		}
	}
	/// <summary>
	/// Loads without a price check and leaves the balance unchanged, as the room handlers below do.
	/// </summary>
	public void Clickboruto(){
		Application.LoadLevel(6);
	}
	//Players2:
	public void Clicksecondroom(){//Rooms 2.
		Application.LoadLevel(17);
	}
	public void Clickfirstroom(){
		Application.LoadLevel(4);
	}
	public void Clickchocho(){
		if (coins >= 237){
			coins -= 237;
			PlayerPrefs.SetInt("banks", coins);
			Application.LoadLevel(19);
		}
	}
	public void Clickmitsuki(){
		if (coins >= 350){
			coins -= 350;
			PlayerPrefs.SetInt("banks", coins);
			Application.LoadLevel(18);
		}
	}
	public void Clickstl(){
		if (coins >= 510){
			coins -= 510;
			PlayerPrefs.SetInt("banks", coins);
			Application.LoadLevel(20);
		}
	}
	public void Clickyakura(){
		if (coins >= 8){
			coins -= 8;
			PlayerPrefs.SetInt("banks", coins);
			Application.LoadLevel(21);
		}
	}
	public void Clickinojin(){
		if (coins >= 1500){
			coins -= 1500;
			PlayerPrefs.SetInt("banks", coins);
			Application.LoadLevel(22);
		}
	}
	public void Clickkisame(){
		if (coins >= 450){
			coins -= 450;
			PlayerPrefs.SetInt("banks", coins);
			Application.LoadLevel(23);
		}
	}
	public void Clickkabuto(){
		if (coins >= 450){
			coins -= 450;
			PlayerPrefs.SetInt("banks", coins);
			Application.LoadLevel(25);
		}
	}
	public void Clickyamato(){
		if (coins >= 900){
			coins -= 900;
			PlayerPrefs.SetInt("banks", coins);
			Application.LoadLevel(24);
		}
	}
	public void Clickorochimaru(){
		if (coins >= 950){
			coins -= 950;
			PlayerPrefs.SetInt("banks", coins);
			Application.LoadLevel(26);
		}
	}
	public void Clickakatsuhi(){
		if (coins >= 400){
			coins -= 400;
			PlayerPrefs.SetInt("banks", coins);
			Application.LoadLevel(28);
		}
	}
	public void Clickkaguya(){
		if (coins >= 2600){
			coins -= 2600;
			PlayerPrefs.SetInt("banks", coins);
			Application.LoadLevel(27);
		}
	}
	public void Clicktenten(){
		if (coins >= 800){
			coins -= 800;
			PlayerPrefs.SetInt("banks", coins);
			Application.LoadLevel(30);
		}
	}
	public void Clickdeidera(){
		if (coins >= 340){
			coins -= 340;
			PlayerPrefs.SetInt("banks", coins);
			Application.LoadLevel(31);
		}
	}
	//Players3:
	public void Clickthirdroom(){
		Application.LoadLevel(32);
	}
	public void Clickiwebe(){
		if (coins >= 300){
			coins -= 300;
			PlayerPrefs.SetInt("banks", coins);
			Application.LoadLevel(33);
		}
	}
}
