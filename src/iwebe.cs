/*
 * Drives a playable fighter with three mana-costed skills that spawn objects on the side it faces.
 * idleleft and idleright set the Animator "State" integer and the paired facing flags. Each skill
 * checks the facing flag and the mana in the chakra component kee, subtracts the cost, sets the
 * attack pose, spawns the prefab and starts a coroutine that restores the idle pose 0.3 seconds
 * later. Enemy contacts lower health on wee.
 */
using UnityEngine;
using System.Collections;

public class iwebe :MonoBehaviour {
	private Animator myanim;
	private bool facingLeft;
	private bool facingRight;
	public health wee;

	public GameObject sleft;
	public GameObject sright;
	public GameObject wallleft;
	public GameObject wallright;
	public GameObject hill;
	public chakra kee;
	
	// Use this for initialization
	void Start () {
		myanim = GetComponent<Animator>();
		// Only facingRight starts true, so skills fire to the right until idleleft is called.
		facingRight = true;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	//Animations
	public void idleleft(){
		myanim.SetInteger("State", 1);
		facingLeft = true;
		facingRight = false;
	}
	public void idleright(){
		myanim.SetInteger("State", 0);
		facingRight = true;
		facingLeft = false;
	}
	//Attacks:
	public void Hillattack(){
		if (facingLeft == true && kee.playerMana > 0.2f) {
			kee.playerMana -= 0.2f;
			myanim.SetInteger("State", 2);
			StartCoroutine(backtoidleleft());
			// Both sides use the same hill object; only its x offset of 3 units changes with the
			// facing.
			Instantiate(hill, new Vector3(transform.position.x - 3, transform.position.y, 0), Quaternion.identity);
		}
		
		if (facingRight == true && kee.playerMana > 0.2f) {
			kee.playerMana -= 0.2f;
			myanim.SetInteger("State", 3);
			StartCoroutine(backtoidleright());
			Instantiate(hill, new Vector3(transform.position.x + 3, transform.position.y, 0), Quaternion.identity);
		}
	}
	public void Spillattack(){
		if (facingLeft == true && kee.playerMana > 0.3f) {
			kee.playerMana -= 0.3f;
			myanim.SetInteger("State", 2);
			StartCoroutine(backtoidleleft());
			// Spill reaches farthest, spawning 5 units ahead at the fighter's height, for 0.3
			// mana.
			Instantiate(sleft, new Vector3(transform.position.x - 5, transform.position.y, 0), Quaternion.identity);
		}
		
		if (facingRight == true && kee.playerMana > 0.3f) {
			kee.playerMana -= 0.3f;
			myanim.SetInteger("State", 3);
			StartCoroutine(backtoidleright());
			Instantiate(sright, new Vector3(transform.position.x + 5, transform.position.y, 0), Quaternion.identity);
		}
	}
	public void Wallattack(){
		if (facingLeft == true && kee.playerMana > 0.2f) {
			kee.playerMana -= 0.2f;
			myanim.SetInteger("State", 2);
			StartCoroutine(backtoidleleft());
			// The wall appears 4 units ahead and 1 unit higher.
			Instantiate(wallleft, new Vector3(transform.position.x - 4, transform.position.y + 1, 0), Quaternion.identity);
		}
		
		if (facingRight == true && kee.playerMana > 0.2f) {
			kee.playerMana -= 0.2f;
			myanim.SetInteger("State", 3);
			StartCoroutine(backtoidleright());
			Instantiate(wallright, new Vector3(transform.position.x + 4, transform.position.y + 1, 0), Quaternion.identity);
		}
	}

	
	IEnumerator backtoidleleft(){
		yield return new WaitForSeconds (0.3f);
		myanim.SetInteger ("State", 1);
	}
	IEnumerator backtoidleright(){
		yield return new WaitForSeconds (0.3f);
		myanim.SetInteger ("State", 0);
	} 
	
	/// <summary>
	/// Damage per contact is 0.04 for badspider, 0.08 for sandninja and 0.05 for enemyblackflames.
	/// </summary>
	void OnCollisionEnter2D(Collision2D other){
		if (other.gameObject.tag == "badspider") {
			wee.playerHealth -= 0.04f;
		}
		if (other.gameObject.tag == "sandninja") {
			wee.playerHealth -= 0.08f;
		}
		if (other.gameObject.tag == "enemyblackflames") {
			wee.playerHealth -= 0.05f;
		}
	} 
}
