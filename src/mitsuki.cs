/*
 * Controls a character with two mana techniques: idleleft and idleright choose the facing and idle
 * State, and Boyattack and Lighteningattack spend mana from the linked chakra component, play
 * State 2 facing left or 3 facing right and spawn a prefab 2 units to that side at the character's
 * height. A coroutine returns State to idle after 0.3 seconds, and contacts with three enemy tags
 * reduce the linked health.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class mitsuki : MonoBehaviour
{
	private Animator myanim;
	private bool facingLeft;
	private bool facingRight;
	public health wee;
	public GameObject boltleft;
	public GameObject boltright;
	public GameObject boyleft;
	public GameObject boyright;
	public chakra kee;

	// Use this for initialization
	void Start () 
	{
		myanim = GetComponent<Animator> ();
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
	/// <summary>
	/// Left idle State is 1 and right is 0, matching idleleft and idleright, so a finished attack
	/// leaves the facing unchanged.
	/// </summary>
	IEnumerator backtoidleleft()
	{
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
	public void Boyattack()
	{
		// Boy costs 0.2 and bolt 0.3; the test is strictly greater, so mana 0.3 buys a boy
		// (leaving 0.1) but not a bolt.
		if (facingLeft && kee.playerMana > 0.2f)
		{
			kee.playerMana -= 0.2f;
			myanim.SetInteger ("State", 2);
			StartCoroutine (backtoidleleft ());
			Instantiate (boyleft, new Vector3 (transform.position.x - 2, transform.position.y, 0), Quaternion.identity);
		}
		if (facingRight && kee.playerMana > 0.2f)
		{
			kee.playerMana -= 0.2f;
			myanim.SetInteger ("State", 3);
			StartCoroutine (backtoidleright ());
			Instantiate (boyright, new Vector3 (transform.position.x + 2, transform.position.y, 0), Quaternion.identity);
		}
	}
	public void Lighteningattack()
	{
		if (facingLeft && kee.playerMana > 0.3f)
		{
			kee.playerMana -= 0.3f;
			myanim.SetInteger ("State", 2);
			StartCoroutine (backtoidleleft ());
			Instantiate (boltleft, new Vector3 (transform.position.x - 2, transform.position.y, 0), Quaternion.identity);
		}
		if (facingRight && kee.playerMana > 0.3f)
		{
			kee.playerMana -= 0.3f;
			myanim.SetInteger ("State", 3);
			StartCoroutine (backtoidleright ());
			Instantiate (boltright, new Vector3 (transform.position.x + 2, transform.position.y, 0), Quaternion.identity);
		}
	}
}
