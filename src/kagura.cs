/*
 * Runs a melee character that switches between left and right idle through the Animator State
 * parameter and spawns a strikebox 2 units ahead when it attacks. The attack costs nothing, and a
 * coroutine returns State to idle 0.3 seconds later. Some collisions subtract health from the wee
 * object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class kagura : MonoBehaviour
{
    private Animator myanim;
    private bool facingLeft;
    private bool facingRight;
    public GameObject strikebox;
    public health wee;
    
    void Start()
    {
        myanim = GetComponent<Animator>();
        facingRight = true;
    }
  
    void Update()
    {
        
    }

    public void idleleft()
    {
        myanim.SetInteger("State", 1);
        facingLeft = true;
        facingRight = false;
    }

    public void idleright()
    {
        myanim.SetInteger("State", 0);
        facingRight = true;
        facingLeft = false;
    }

     public void attack()
    {
        if (facingLeft)
        {
            // Here state 3 is used facing left and 2 facing right, the reverse of the mana
            // characters; backtoidleleft still returns to 1.
            myanim.SetInteger("State", 3);
            StartCoroutine(backtoidleleft());
            // The same strikebox prefab serves both sides, and only its x offset of -2 or +2
            // changes.
            Instantiate(strikebox, new Vector3(transform.position.x - 2, transform.position.y, 0), Quaternion.identity);
        }
         if (facingRight)
        {
            myanim.SetInteger("State", 2);
            StartCoroutine(backtoidleright());
            Instantiate(strikebox, new Vector3(transform.position.x + 2, transform.position.y, 0), Quaternion.identity);
        }
    }



    IEnumerator backtoidleleft()
    {
        yield return new WaitForSeconds(0.3f);
        myanim.SetInteger("State", 1);
    }

    IEnumerator backtoidleright()
    {
        yield return new WaitForSeconds(0.3f);
        myanim.SetInteger("State", 0);
    }
     /// <summary>
     /// Damage is applied once per contact entry, not for every frame of contact: 0.05 for
     /// enemyblackflames and 0.02 for sandninja, while other tags do nothing.
     /// </summary>
     void OnCollisionEnter2D(Collision2D other)
    {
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
