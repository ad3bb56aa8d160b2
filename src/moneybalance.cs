using UnityEngine;
using UnityEngine.UI;

public class moneybalance : MonoBehaviour {

	public int account;
	public Text book;

	// Use this for initialization
	void Start () 
	{
		// A missing "banks" key yields 0. The saved value is read only once.
		account = PlayerPrefs.GetInt ("banks");
	}
	
	// Update is called once per frame
	void Update () 
	{
		book.text = string.Empty + account;
	}
}
