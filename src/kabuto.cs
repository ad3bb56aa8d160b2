/*
 * Drives a playable fighter with three summoning skills paid for from the mana in the chakra
 * component kee. idleleft and idleright set the Animator "State" integer and the facing flags that
 * choose the side of every cast. Each skill needs more mana than its cost, subtracts the cost,
 * shows the attack pose, spawns the matching left or right prefab and schedules the return to idle
 * after 0.3 seconds. Contacts with tagged enemies reduce health on wee.
 */
using UnityEngine;
using System.Collections;

public class kabuto : MonoBehaviour {
	private Animator myanim;
	private bool facingLeft;
	private bool facingRight;
	public health wee;

	public GameObject dragonleft;
	public GameObject dragonright;
	public GameObject caveleft;
	public GameObject caveright;
	public GameObject snakeleft;
	public GameObject snakeright;
	public chakra kee;

	// Use this for initialization
	void Start () {
		myanim = GetComponent<Animator>();
		// Only facingRight starts true, so casts go right until idleleft is called.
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
	public void Snakeattack(){
		// Snake costs 0.3 and spawns 4 units ahead; dragon costs 0.3 and spawns 2 ahead and 1
		// higher; cave costs 0.2 and spawns 3 ahead.
		if (facingLeft == true && kee.playerMana > 0.3f) {
			kee.playerMana -= 0.3f;
			myanim.SetInteger("State", 2);
			StartCoroutine(backtoidleleft());
			Instantiate(snakeleft, new Vector3(transform.position.x - 4, transform.position.y, 0), Quaternion.identity);
		}
		
		if (facingRight == true && kee.playerMana > 0.3f) {
			kee.playerMana -= 0.3f;
			myanim.SetInteger("State", 3);
			StartCoroutine(backtoidleright());
			Instantiate(snakeright, new Vector3(transform.position.x + 4, transform.position.y, 0), Quaternion.identity);
		}
	}
	public void Dragonattack(){
		// Example: with 0.4 mana, a dragon cast leaves about 0.1, which is too little for any
		// skill here.
		if (facingLeft == true && kee.playerMana > 0.3f) {
			kee.playerMana -= 0.3f;
			myanim.SetInteger("State", 2);
			StartCoroutine(backtoidleleft());
			Instantiate(dragonleft, new Vector3(transform.position.x - 2, transform.position.y + 1, 0), Quaternion.identity);
		}
		
		if (facingRight == true && kee.playerMana > 0.3f) {
			kee.playerMana -= 0.3f;
			myanim.SetInteger("State", 3);
			StartCoroutine(backtoidleright());
			Instantiate(dragonright, new Vector3(transform.position.x + 2, transform.position.y + 1, 0), Quaternion.identity);
		}
	}
	public void Caveattack(){
		if (facingLeft == true && kee.playerMana > 0.2f) {
			kee.playerMana -= 0.2f;
			myanim.SetInteger("State", 2);
			StartCoroutine(backtoidleleft());
			Instantiate(caveleft, new Vector3(transform.position.x - 3, transform.position.y, 0), Quaternion.identity);
		}
		
		if (facingRight == true && kee.playerMana > 0.2f) {
			kee.playerMana -= 0.2f;
			myanim.SetInteger("State", 3);
			StartCoroutine(backtoidleright());
			Instantiate(caveright, new Vector3(transform.position.x + 3, transform.position.y, 0), Quaternion.identity);
		}
	}
	
	/// <summary>
	/// Sets the idle pose for the side that attacked, even if the facing changed during the
	/// 0.3-second wait.
	/// </summary>
	IEnumerator backtoidleleft(){
		yield return new WaitForSeconds (0.3f);
		myanim.SetInteger ("State", 1);
	}
	IEnumerator backtoidleright(){
		yield return new WaitForSeconds (0.3f);
		myanim.SetInteger ("State", 0);
	} 

	/// <summary>
	/// Each contact costs 0.04 health for badspider, 0.08 for sandninja and 0.05 for
	/// enemyblackflames.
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
