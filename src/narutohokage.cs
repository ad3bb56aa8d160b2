/*
 * Drives a playable fighter with two mana-costed skills aimed at the side it faces. idleleft and
 * idleright set the Animator "State" integer and the paired facing flags. Each skill checks the
 * flag and the mana in the chakra component kee, subtracts the cost, sets an attack pose, spawns
 * the left or right prefab and starts a coroutine that restores the idle pose after 0.3 seconds.
 * Enemy contacts lower health on wee.
 */
using UnityEngine;
using System.Collections;

public class narutohokage : MonoBehaviour {
	private Animator myanim;
	private bool facingLeft;
	private bool facingRight;
	public health wee;

	public GameObject kyubbileft;
	public GameObject kyubbiright;
	public GameObject cloneleft;
	public GameObject cloneright;
	public chakra kee;

	// Use this for initialization
	void Start () {
		myanim = GetComponent<Animator>();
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
	public void kuramaattack(){
		// Attacking while facing left sets State 3, and attacking while facing right sets State 2;
		// the coroutine then returns the pose to 1 or 0.
		if (facingLeft == true && kee.playerMana > 0.2f) {
			kee.playerMana -= 0.2f;
			myanim.SetInteger("State", 3);
			StartCoroutine(backtoidleleft());
			// Kurama costs 0.2 mana and spawns 1 unit ahead; clone costs 0.3 mana and spawns 4
			// units ahead.
			Instantiate(kyubbileft, new Vector3(transform.position.x - 1, transform.position.y, 0), Quaternion.identity);
		}
		
		if (facingRight == true && kee.playerMana > 0.2f) {
			kee.playerMana -= 0.2f;
			myanim.SetInteger("State", 2);
			StartCoroutine(backtoidleright());
			Instantiate(kyubbiright, new Vector3(transform.position.x + 1, transform.position.y, 0), Quaternion.identity);
		}
	}
	public void cloneattack(){
		if (facingLeft == true && kee.playerMana > 0.3f) {
			kee.playerMana -= 0.3f;
			myanim.SetInteger("State", 3);
			StartCoroutine(backtoidleleft());
			Instantiate(cloneleft, new Vector3(transform.position.x - 4, transform.position.y, 0), Quaternion.identity);
		}
		
		if (facingRight == true && kee.playerMana > 0.3f) {
			kee.playerMana -= 0.3f;
			myanim.SetInteger("State", 2);
			StartCoroutine(backtoidleright());
			Instantiate(cloneright, new Vector3(transform.position.x + 4, transform.position.y, 0), Quaternion.identity);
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
	/// Each contact costs 0.05 health for enemyblackflames and 0.02 each for sandninja and
	/// badspider.
	/// </summary>
	void OnCollisionEnter2D(Collision2D other){
		if (other.gameObject.tag == "enemyblackflames") {
			wee.playerHealth -= 0.05f;
		}
		if (other.gameObject.tag == "sandninja") {
			wee.playerHealth -= 0.02f;
		}
		if (other.gameObject.tag == "badspider") {
			wee.playerHealth -= 0.02f;
		}
	} 
}
