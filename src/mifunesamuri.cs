/*
 * Controls a melee character without mana: idleleft and idleright set the facing and idle State,
 * attack spawns one strikebox prefab two units to the faced side and plays State 3 or 2 for 0.3
 * seconds, and contacts with two enemy tags lower the linked health.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class mifunesamuri : MonoBehaviour
{
	private Animator myanim;
	private bool facingLeft;
	private bool facingRight;
	public GameObject strikebox;
	public health wee;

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

	public void attack()
	{
		// Facing starts right from Start and only idleleft switches it, so attack before any idle
		// call strikes right.
		if (facingLeft)
		{
			myanim.SetInteger ("State", 3);
			StartCoroutine (backtoidleleft ());
			Instantiate (strikebox, new Vector3 (transform.position.x-2, transform.position.y, 0), Quaternion.identity);


		}
		if (facingRight)
		{
			myanim.SetInteger ("State", 2);
			StartCoroutine (backtoidleright ());
			Instantiate (strikebox, new Vector3 (transform.position.x+2, transform.position.y, 0), Quaternion.identity);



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

		// Each tag check is separate, so a body only takes the damage of the branch its tag names.
		if (other.gameObject.tag == "enemyblackflames")
		{
			wee.playerHealth -= 0.05f;
		}
		if (other.gameObject.tag == "sandninja")
		{
			wee.playerHealth -= 0.02f;
		}


	}
}
