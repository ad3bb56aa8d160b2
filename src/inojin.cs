/*
 * Drives a playable fighter that turns left or right and summons creatures by spending mana from
 * the shared chakra component kee. idleleft and idleright set the Animator "State" integer and the
 * facing flags. Each attack uses those flags to choose the pose, the left or right prefab, and the
 * coroutine that restores the idle pose after 0.3 seconds. Collisions with tagged enemies subtract
 * health from wee.
 */
using UnityEngine;
using System.Collections;

public class inojin : MonoBehaviour {
	private Animator myanim;
	private bool facingLeft;
	private bool facingRight;
	public health wee;

	public GameObject birdleft;
	public GameObject birdright;
	public GameObject lionleft;
	public GameObject lionright;
	public GameObject frogleft;
	public GameObject frogright;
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
	public void Lionattack(){
		if (facingLeft == true && kee.playerMana > 0.3f) {
			kee.playerMana -= 0.3f;
			myanim.SetInteger("State", 2);
			StartCoroutine(backtoidleleft());
			// Lion and frog spawn 3 units ahead and 0.4 units lower; the bird spawns 3 units ahead
			// and 1 unit higher.
			Instantiate(lionleft, new Vector3(transform.position.x - 3, transform.position.y - 0.4f, 0), Quaternion.identity);
		}
		
		if (facingRight == true && kee.playerMana > 0.3f) {
			kee.playerMana -= 0.3f;
			myanim.SetInteger("State", 3);
			StartCoroutine(backtoidleright());
			Instantiate(lionright, new Vector3(transform.position.x + 3, transform.position.y - 0.4f, 0), Quaternion.identity);
		}
	}
	public void Birdattack(){
		// Costs 0.5 and needs strictly more than that. Example: from 0.9 mana, one cast leaves
		// 0.4, which is too little for another bird but enough for a lion.
		if (facingLeft == true && kee.playerMana > 0.5f) {
			kee.playerMana -= 0.5f;
			myanim.SetInteger("State", 2);
			StartCoroutine(backtoidleleft());
			Instantiate(birdleft, new Vector3(transform.position.x - 3, transform.position.y + 1, 0), Quaternion.identity);
		}
		
		if (facingRight == true && kee.playerMana > 0.5f) {
			kee.playerMana -= 0.5f;
			myanim.SetInteger("State", 3);
			StartCoroutine(backtoidleright());
			Instantiate(birdright, new Vector3(transform.position.x + 3, transform.position.y + 1, 0), Quaternion.identity);
		}
	}
	/// <summary>
	/// Restores the idle pose for the side that attacked, even if the facing changed during the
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
	/// Each contact with a matching tag subtracts health once; other tags do no damage here.
	/// </summary>
	void OnCollisionEnter2D(Collision2D other){
		if (other.gameObject.tag == "enemyblackflames") {
			wee.playerHealth -= 0.05f;
		}
		if (other.gameObject.tag == "badspider") {
			wee.playerHealth -= 0.02f;
		}
	} 

	public void Frogattack(){
		if (facingLeft == true && kee.playerMana > 0.2f) {
			kee.playerMana -= 0.2f;
			myanim.SetInteger("State", 2);
			StartCoroutine(backtoidleleft());
			Instantiate(frogleft, new Vector3(transform.position.x - 3, transform.position.y - 0.4f, 0), Quaternion.identity);
		}
		
		if (facingRight == true && kee.playerMana > 0.2f) {
			kee.playerMana -= 0.2f;
			myanim.SetInteger("State", 3);
			StartCoroutine(backtoidleright());
			Instantiate(frogright, new Vector3(transform.position.x + 3, transform.position.y - 0.4f, 0), Quaternion.identity);
		}
	}
}
