/*
 * Drives a playable fighter that faces left or right, spends mana from the shared chakra component
 * kee to cast attacks, and loses health when it touches tagged enemies. idleleft and idleright set
 * the Animator "State" integer and the two facing flags. Each attack reads those flags to pick the
 * pose, the spawn offsets and the coroutine that puts the idle pose back 0.3 seconds later. Damage
 * is subtracted from the health component wee.
 */
using UnityEngine;
using System.Collections;

public class hinata : MonoBehaviour {
	private Animator myanim;
	private bool facingLeft;
	private bool facingRight;
	public health wee;

	public GameObject rotationball;
	public GameObject palmcircle;
	public GameObject airpalmleft;
	public GameObject airpalmright;

	public chakra kee;
	
	// Use this for initialization
	void Start () {
		myanim = GetComponent<Animator> ();
		// Only facingRight is set, so every attack takes its right-hand branch until idleleft is
		// called.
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
	public void Ballattack(){
		// Mana must exceed the cost: at exactly 0.2 nothing happens. The facing flags are only
		// ever set as an opposite pair, so at most one of the two branches runs per call.
		if (facingLeft == true && kee.playerMana > 0.2f) {
			kee.playerMana -= 0.2f;
			myanim.SetInteger("State", 2);
			StartCoroutine(backtoidleleft());
			// Both sides spawn the same ball at the fighter's position and a circle 1.4 units
			// below it; only the pose differs between them.
			Instantiate(rotationball, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity);
			Instantiate(palmcircle, new Vector3(transform.position.x, transform.position.y - 1.4f, 0), Quaternion.identity);
		}

		if (facingRight == true && kee.playerMana > 0.2f) {
			kee.playerMana -= 0.2f;
			myanim.SetInteger("State", 3);
			StartCoroutine(backtoidleright());
			Instantiate(rotationball, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity);
			Instantiate(palmcircle, new Vector3(transform.position.x, transform.position.y - 1.4f, 0), Quaternion.identity);
		}
	}

	public void Palmattack(){
		if (facingLeft == true && kee.playerMana > 0.3f) {
			kee.playerMana -= 0.3f;
			myanim.SetInteger("State", 2);
			StartCoroutine(backtoidleleft());
			Instantiate(airpalmleft, new Vector3(transform.position.x - 1, transform.position.y, 0), Quaternion.identity);
			Instantiate(palmcircle, new Vector3(transform.position.x, transform.position.y - 1.4f, 0), Quaternion.identity);
		}
		
		if (facingRight == true && kee.playerMana > 0.3f) {
			kee.playerMana -= 0.3f;
			myanim.SetInteger("State", 3);
			StartCoroutine(backtoidleright());
			Instantiate(airpalmright, new Vector3(transform.position.x + 1, transform.position.y, 0), Quaternion.identity);
			Instantiate(palmcircle, new Vector3(transform.position.x, transform.position.y - 1.4f, 0), Quaternion.identity);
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
	void OnCollisionEnter2D(Collision2D other){
		if (other.gameObject.tag == "badspider") {
			wee.playerHealth -= 0.04f;
		}
		if (other.gameObject.tag == "sandninja") {
			wee.playerHealth -= 0.08f;
		}
	} 
}
