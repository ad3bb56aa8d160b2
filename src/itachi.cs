/*
 * Drives a playable fighter with four mana-costed skills, each cast to whichever side the fighter
 * faces. idleleft and idleright set the Animator "State" integer and the paired facing flags. Each
 * skill checks the facing flag and the mana in the shared chakra component kee, subtracts the
 * cost, sets the attack pose and spawns the side-specific prefab. A coroutine then returns the
 * pose to idle after 0.3 seconds. Enemy contacts reduce playerHealth on the health component wee.
 */
using UnityEngine;
using System.Collections;

public class itachi : MonoBehaviour {
	private Animator myanim;
	private bool facingLeft;
	private bool facingRight;
	public health wee;

	public GameObject amaterseuleft;
	public GameObject amaterseuright;
	public GameObject fireleft;
	public GameObject fireright;
	public GameObject sharinganleft;
	public GameObject sharinganright;
	public GameObject birdleft;
	public GameObject birdright;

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
	public void Sharinganattack(){
		// The skills differ only in cost and spawn offset: sharingan costs 0.3 and spawns 2 units
		// ahead; black flame costs 0.2 and spawns 2 ahead and 1 lower; bird costs 0.2 and spawns 2
		// ahead and 1 higher; fire costs 0.3 and spawns 4 ahead and 0.3 higher.
		if (facingLeft == true && kee.playerMana > 0.3f) {
			kee.playerMana -= 0.3f;
			myanim.SetInteger("State", 2);
			StartCoroutine(backtoidleleft());
			Instantiate(sharinganleft, new Vector3(transform.position.x - 2, transform.position.y, 0), Quaternion.identity);
		}
		
		// This is a separate check rather than an else, but idleleft and idleright set the flags
		// as a pair, so only one of the two checks can pass.
		if (facingRight == true && kee.playerMana > 0.3f) {
			kee.playerMana -= 0.3f;
			myanim.SetInteger("State", 3);
			StartCoroutine(backtoidleright());
			Instantiate(sharinganright, new Vector3(transform.position.x + 2, transform.position.y, 0), Quaternion.identity);
		}
	}
	public void BlackFlameattack(){
		if (facingLeft == true && kee.playerMana > 0.2f) {
			kee.playerMana -= 0.2f;
			myanim.SetInteger("State", 2);
			StartCoroutine(backtoidleleft());
			Instantiate(amaterseuleft, new Vector3(transform.position.x - 2, transform.position.y - 1, 0), Quaternion.identity);
		}
		
		if (facingRight == true && kee.playerMana > 0.2f) {
			kee.playerMana -= 0.2f;
			myanim.SetInteger("State", 3);
			StartCoroutine(backtoidleright());
			Instantiate(amaterseuright, new Vector3(transform.position.x + 2, transform.position.y - 1, 0), Quaternion.identity);
		}
	}
	public void Birdattack(){
		if (facingLeft == true && kee.playerMana > 0.2f) {
			kee.playerMana -= 0.2f;
			myanim.SetInteger("State", 2);
			StartCoroutine(backtoidleleft());
			Instantiate(birdleft, new Vector3(transform.position.x - 2, transform.position.y + 1, 0), Quaternion.identity);
		}
		
		if (facingRight == true && kee.playerMana > 0.2f) {
			kee.playerMana -= 0.2f;
			myanim.SetInteger("State", 3);
			StartCoroutine(backtoidleright());
			Instantiate(birdright, new Vector3(transform.position.x + 2, transform.position.y + 1, 0), Quaternion.identity);
		}
	}
	public void Fireattack(){
		if (facingLeft == true && kee.playerMana > 0.3f) {
			kee.playerMana -= 0.3f;
			myanim.SetInteger("State", 2);
			StartCoroutine(backtoidleleft());
			Instantiate(fireleft, new Vector3(transform.position.x - 4, transform.position.y + 0.3f, 0), Quaternion.identity);
		}
		
		if (facingRight == true && kee.playerMana > 0.3f) {
			kee.playerMana -= 0.3f;
			myanim.SetInteger("State", 3);
			StartCoroutine(backtoidleright());
			Instantiate(fireright, new Vector3(transform.position.x + 4, transform.position.y + 0.3f, 0), Quaternion.identity);
		}
	}
	
	/// <summary>
	/// Each attack starts its own coroutine, so quick repeated attacks each reset the pose when
	/// their own 0.3-second wait ends.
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
	/// The tags are checked independently; each contact costs 0.04 health for badspider, 0.08 for
	/// sandninja and 0.05 for enemyblackflames.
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
