/*
 * Controls a mana-using character: idleleft and idleright set which side it faces and the idle
 * State, and four technique methods each check and spend the linked chakra mana, play State 2 when
 * facing left or 3 when facing right, start the 0.3-second return to idle and spawn a prefab.
 * Collisions with three enemy tags subtract fixed amounts from the linked health.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class minato : MonoBehaviour
{
	private Animator myanim;
	private bool facingLeft;
	private bool facingRight;
	public health wee;
	public GameObject frogleft;
	public GameObject frogright;
	public GameObject susano2left;
	public GameObject susano2right;
	public GameObject reaperleft;
	public GameObject reaperright;
	public GameObject ballleft;
	public GameObject ballright;
	public GameObject cloneleft;
	public GameObject cloneright;
	public GameObject reaper;
	public chakra kee;

	// Use this for initialization
	void Start () 
	{
		myanim = GetComponent<Animator> ();
		// With facingLeft still false, every technique fires its right-hand branch until idleleft
		// is called.
		facingRight = true;
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	public void idleleft()
	{
		myanim.SetInteger ("State", 1);
		facingLeft = true;
		facingRight = false;
	}

	public void idleright()
	{
		myanim.SetInteger ("State", 0);
		facingRight = true;
		facingLeft = false;
	}
	public void Frogattack()
	{
		// Frog costs 0.4, the highest price here; with mana exactly 0.4 the strict test fails,
		// with 0.5 it leaves 0.1.
		if (facingLeft && kee.playerMana > 0.4f)
		{
			kee.playerMana -= 0.4f;
			myanim.SetInteger ("State", 2);
			StartCoroutine (backtoidleleft ());
			// Frogs spawn 5 units out at the character's height.
			Instantiate (frogleft, new Vector3 (transform.position.x - 5, transform.position.y, 0), Quaternion.identity);


		}
		if (facingRight && kee.playerMana > 0.4f)
		{
			kee.playerMana -= 0.4f;
			myanim.SetInteger ("State", 3);
			StartCoroutine (backtoidleright ());
			Instantiate (frogright, new Vector3 (transform.position.x + 5, transform.position.y, 0), Quaternion.identity);



		}
	}
	public void Cloneattack()
	{
		if (facingLeft && kee.playerMana > 0.2f)
		{
			kee.playerMana -= 0.2f;
			myanim.SetInteger ("State", 2);
			StartCoroutine (backtoidleleft ());
			Instantiate (cloneleft, new Vector3 (transform.position.x-2, transform.position.y, 0), Quaternion.identity);
		}
		if (facingRight && kee.playerMana > 0.2f)
		{
			kee.playerMana -= 0.2f;
			myanim.SetInteger ("State", 3);
			StartCoroutine (backtoidleright ());
			Instantiate (cloneright, new Vector3 (transform.position.x+2, transform.position.y, 0), Quaternion.identity);
		}
	}
	public void Rasenganattack()
	{
		if (facingLeft && kee.playerMana > 0.3f)
		{
			kee.playerMana -= 0.3f;
			myanim.SetInteger ("State", 2);
			StartCoroutine (backtoidleleft ());
			// The ball spawns 2 units out and 1 unit up.
			Instantiate (ballleft, new Vector3 (transform.position.x-2, transform.position.y+1, 0), Quaternion.identity);
		}
		if (facingRight && kee.playerMana > 0.3f)
		{
			kee.playerMana -= 0.3f;
			myanim.SetInteger ("State", 3);
			StartCoroutine (backtoidleright ());
			Instantiate (ballright, new Vector3 (transform.position.x+2, transform.position.y+1, 0), Quaternion.identity);
		}
	}

	public void Reaperattack()
	{
		if (facingLeft && kee.playerMana > 0.3f)
		{
			kee.playerMana -= 0.3f;
			myanim.SetInteger ("State", 2);
			StartCoroutine (backtoidleleft ());
			// Both facings spawn reaper at the same point, 3 units straight above the character;
			// only the animation and idle return differ.
			Instantiate (reaper, new Vector3 (transform.position.x, transform.position.y+3, 0), Quaternion.identity);



		}
		if (facingRight && kee.playerMana > 0.3f)
		{
			kee.playerMana -= 0.3f;
			myanim.SetInteger ("State", 3);
			StartCoroutine (backtoidleright ());
			Instantiate (reaper, new Vector3 (transform.position.x, transform.position.y+3, 0), Quaternion.identity);



		}



}
	IEnumerator backtoidleleft()
	{
		// Waits 0.3 seconds, then sets State 1, the value idleleft uses, so a finished attack
		// keeps the facing.
		yield return new WaitForSeconds (0.3f);

		myanim.SetInteger ("State", 1);

	} 

	IEnumerator backtoidleright()
	{
		yield return new WaitForSeconds (0.3f);

		myanim.SetInteger ("State", 0);



	}
	void OnCollisionEnter2D(Collision2D other)
	{


		// Each contact start is checked against all three tags; only the matching one subtracts,
		// once per new contact.
		if (other.gameObject.tag == "badspider")
		{
			wee.playerHealth -= 0.04f;
		}
		if (other.gameObject.tag == "sandninja")
		{
			wee.playerHealth -= 0.08f;
		}
		if (other.gameObject.tag == "enemyblackflames")
		{
			wee.playerHealth -= 0.05f;
		}




	}
}
