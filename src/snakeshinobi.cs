/*
 * Controls a character with three mana techniques: idleleft and idleright set the facing, and
 * Wallattack, Cloneattack and Swordattack each spend chakra mana, play State 2 or 3, queue the
 * 0.3-second return to idle and spawn a prefab on the faced side. Collisions with three enemy tags
 * reduce the linked health.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class snakeshinobi : MonoBehaviour
{
	private Animator myanim;
	private bool facingLeft;
	private bool facingRight;
	public health wee;
	public GameObject cloneleft;
	public GameObject cloneright;
	public GameObject wallleft;
	public GameObject wallright;
	public GameObject sword;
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
	public void Wallattack()
	{
		if (facingLeft && kee.playerMana > 0.2f)
		{
			kee.playerMana -= 0.2f;
			myanim.SetInteger ("State", 2);
			StartCoroutine (backtoidleleft ());
			// The wall spawns 4 units out and 1 unit up, for 0.2 mana.
			Instantiate(wallleft, new Vector3(transform.position.x -4, transform.position.y+1, 0), Quaternion.identity);
		}
		if (facingRight && kee.playerMana > 0.2f)
		{
			kee.playerMana -= 0.2f;
			myanim.SetInteger ("State", 3);
			StartCoroutine (backtoidleright ());
			Instantiate(wallright, new Vector3(transform.position.x + 4, transform.position.y+1, 0), Quaternion.identity);
		}
	}
	public void Cloneattack()
	{
		// Clone costs 0.3, more than the wall; with mana 0.25 the wall still fires (leaving 0.05)
		// but the clone does nothing.
		if (facingLeft && kee.playerMana > 0.3f)
		{
			kee.playerMana -= 0.3f;
			myanim.SetInteger ("State", 2);
			StartCoroutine (backtoidleleft ());
			// Clones appear 5 units out and half a unit below the character.
			Instantiate(cloneleft, new Vector3(transform.position.x -5, transform.position.y-0.5f, 0), Quaternion.identity);
		}
		if (facingRight && kee.playerMana > 0.3f)
		{
			kee.playerMana -= 0.3f;
			myanim.SetInteger ("State", 3);
			StartCoroutine (backtoidleright ());
			Instantiate(cloneright, new Vector3(transform.position.x + 5, transform.position.y-0.5f, 0), Quaternion.identity);


		}

	}
	public void Swordattack()
	{
		if (facingLeft && kee.playerMana > 0.3f)
		{
			kee.playerMana -= 0.3f;
			myanim.SetInteger ("State", 2);
			StartCoroutine (backtoidleleft ());
			// One sword prefab serves both sides; only the offset, 3 units left or right, changes.
			Instantiate(sword, new Vector3(transform.position.x -3, transform.position.y, 0), Quaternion.identity);
		}
		if (facingRight && kee.playerMana > 0.3f)
		{
			kee.playerMana -= 0.3f;
			myanim.SetInteger ("State", 3);
			StartCoroutine (backtoidleright ());
			Instantiate(sword, new Vector3(transform.position.x + 3, transform.position.y, 0), Quaternion.identity);
		}

	}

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


		// Tags are tested one after another on each new contact; a body with none of the three
		// tags leaves health unchanged.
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
