/*
 * Controls a third playable character with four attacks that share one price. Each attack checks
 * and spends 0.2 of the linked chakra component's playerMana, plays attack state 2 or 3 and spawns
 * a left or right prefab. A coroutine then sets idle state 1 or 0 after 0.3 seconds. Collisions
 * with two enemy tags subtract health.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class sai : MonoBehaviour
{
      private Animator myanim;
   
    /// <summary>
    /// The facing flags stay exclusive because only the idle methods change them, always to
    /// opposite values. The character starts facing right.
    /// </summary>
    private bool facingLeft;
    private bool facingRight;
    public health wee;
    public GameObject birdleft;
    public GameObject birdright;
    public GameObject lionleft;
    public GameObject lionright;
    public GameObject snakeleft;
    public GameObject snakeright;
    public GameObject ratleft;
    public GameObject ratright;
    public chakra kee;
  
     
    void Start()
    {
        
        // Every state write needs this Animator from the same GameObject.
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
    /// <summary>
    /// Mana must be strictly above 0.2. At 0.5 mana two attacks of any kind succeed, leaving about
    /// 0.1, and a third is refused.
    /// </summary>
    public void Ratattack()
    {
        if (facingLeft == true && kee.playerMana > 0.2f)
        {
            kee.playerMana -= 0.2f;
            myanim.SetInteger("State", 2);
            StartCoroutine(backtoidleleft());
            // The rat and snake spawn 3 units ahead and 0.8 units below the character's position.
            Instantiate(ratleft, new Vector3(transform.position.x - 3f, transform.position.y - 0.8f, 0f), Quaternion.identity);
        }
        if (facingRight == true && kee.playerMana > 0.2f)
        {
            kee.playerMana -= 0.2f;
            myanim.SetInteger("State", 3);
            StartCoroutine(backtoidleright());
            Instantiate(ratright, new Vector3(transform.position.x + 3f, transform.position.y - 0.8f, 0f), Quaternion.identity);
        }
    }
    public void Snakeattack()
    {
        if (facingLeft == true && kee.playerMana > 0.2f)
        {
            kee.playerMana -= 0.2f;
            myanim.SetInteger("State", 2);
            StartCoroutine(backtoidleleft());
            Instantiate(snakeleft, new Vector3(transform.position.x - 3f, transform.position.y - 0.8f, 0f), Quaternion.identity);
        }
        if (facingRight == true && kee.playerMana > 0.2f)
        {
            kee.playerMana -= 0.2f;
            myanim.SetInteger("State", 3);
            StartCoroutine(backtoidleright());
            Instantiate(snakeright, new Vector3(transform.position.x + 3f, transform.position.y - 0.8f, 0f), Quaternion.identity);
        }
    }
    public void Lionattack()
    {
        if (facingLeft == true && kee.playerMana > 0.2f)
        {
            kee.playerMana -= 0.2f;
            myanim.SetInteger("State", 2);
            StartCoroutine(backtoidleleft());
            // The lion uses the same 3-unit reach but sits 0.4 units down.
            Instantiate(lionleft, new Vector3(transform.position.x - 3f, transform.position.y - 0.4f, 0f), Quaternion.identity);
        }
        if (facingRight == true && kee.playerMana > 0.2f)
        {
            kee.playerMana -= 0.2f;
            myanim.SetInteger("State", 3);
            StartCoroutine(backtoidleright());
            Instantiate(lionright, new Vector3(transform.position.x + 3f, transform.position.y - 0.4f, 0f), Quaternion.identity);
        }
    }
    public void Birdattack()
    {
        if (facingLeft == true && kee.playerMana > 0.2f)
        {
            kee.playerMana -= 0.2f;
            myanim.SetInteger("State", 2);
            StartCoroutine(backtoidleleft());
            // The bird spawns 1 unit above, unlike the other three, which spawn below.
            Instantiate(birdleft, new Vector3(transform.position.x - 3f, transform.position.y + 1f, 0f), Quaternion.identity);
        }
        if (facingRight == true && kee.playerMana > 0.2f)
        {
            kee.playerMana -= 0.2f;
            myanim.SetInteger("State", 3);
            StartCoroutine(backtoidleright());
            Instantiate(birdright, new Vector3(transform.position.x + 3f, transform.position.y + 1f, 0f), Quaternion.identity);
        }
    }
    /// <summary>
    /// Returns to state 1 after 0.3 seconds regardless of the facing at that moment.
    /// </summary>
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
        /// Each new contact costs 0.05 for enemyblackflames or 0.02 for badspider, with no floor
        /// applied here.
        /// </summary>
        void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "enemyblackflames")
        {
            wee.playerHealth -= 0.05f;
        }
        if (other.gameObject.tag == "badspider")
        {
            wee.playerHealth -= 0.02f;
        }
       
    }
}
