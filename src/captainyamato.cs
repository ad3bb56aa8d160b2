/*
 * Runs a character whose three attacks cost nothing and take their direction from the facing that
 * idleleft and idleright record. Each attack sets the Animator's State parameter to 2 when facing
 * left or 3 when facing right. It then spawns a prefab beside the character and starts a coroutine
 * that sets State back to the matching idle value 0.3 seconds later. Spawns keep the character's y
 * and force z to 0.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class captainyamato : MonoBehaviour
{
    private Animator myanim;
    /// <summary>
    /// Start sets facingRight, and each idle method sets one flag and clears the other, so after
    /// Start exactly one branch of each attack runs.
    /// </summary>
    private bool facingLeft;
    private bool facingRight;
    public GameObject shortwoodleft;
    public GameObject slimywoodleft;
    public GameObject shortwoodright;
    public GameObject slimywoodright;
    public GameObject woodcave;
    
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

     public void woodattack()
    {
        if (facingLeft)
        {
            myanim.SetInteger("State", 2);
            StartCoroutine(backtoidleleft());
            // The short attack spawns 2 units ahead, so from x = 10 facing left the prefab appears
            // at x = 8.
            Instantiate(shortwoodleft, new Vector3(transform.position.x - 2, transform.position.y, 0), Quaternion.identity);
        }
         if (facingRight)
        {
            myanim.SetInteger("State", 3);
            StartCoroutine(backtoidleright());
            Instantiate(shortwoodright, new Vector3(transform.position.x + 2, transform.position.y, 0), Quaternion.identity);
        }
    }

     public void longwoodattack()
    {
        if (facingLeft)
        {
            myanim.SetInteger("State", 2);
            StartCoroutine(backtoidleleft());
            // The long attack reaches 4.5 units, so from x = 10 it lands at x = 5.5 on the left or
            // x = 14.5 on the right.
            Instantiate(slimywoodleft, new Vector3(transform.position.x - 4.5f, transform.position.y, 0), Quaternion.identity);
        }
         if (facingRight)
        {
            myanim.SetInteger("State", 3);
            StartCoroutine(backtoidleright());
            Instantiate(slimywoodright, new Vector3(transform.position.x + 4.5f, transform.position.y, 0), Quaternion.identity);
        }
    }

     public void caveattack()
    {
        if (facingLeft)
        {
            myanim.SetInteger("State", 2);
            StartCoroutine(backtoidleleft());
            // Both facings spawn the same woodcave prefab, mirrored only by the sign of the 4-unit
            // offset.
            Instantiate(woodcave, new Vector3(transform.position.x - 4, transform.position.y, 0), Quaternion.identity);
        }
         if (facingRight)
        {
            myanim.SetInteger("State", 3);
            StartCoroutine(backtoidleright());
            Instantiate(woodcave, new Vector3(transform.position.x + 4, transform.position.y, 0), Quaternion.identity);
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
}
