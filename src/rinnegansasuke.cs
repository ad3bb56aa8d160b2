/*
 * Drives one playable character. Public methods set the facing or fire an attack. Each attack
 * spends a fixed amount of the linked chakra component's playerMana, sets an attack animation
 * state and spawns a prefab on the facing side. It then starts a coroutine that restores the idle
 * state 0.3 seconds later. Enemy contacts subtract from the linked health component's
 * playerHealth. Animator "State" uses 0 and 1 for idleright and idleleft, and 2 and 3 for left-
 * and right-facing attacks.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class rinnegansasuke : MonoBehaviour
{
      private Animator myanim;
   
    /// <summary>
    /// These two flags are only ever written as opposites, so at most one branch of each attack
    /// runs per call.
    /// </summary>
    private bool facingLeft;
    private bool facingRight;
    public health wee;
    public GameObject fireballleft;
    public GameObject fireballright;
    public GameObject fallingrock;
    public GameObject blackburn;
    public GameObject susanoright;
    public GameObject susanoleft;
    public GameObject rightarrow;
    public GameObject leftarrow;
    public chakra kee;
    
  
     
    void Start()
    {
        
        // Requires an Animator on the same GameObject, because every state change goes through
        // this reference.
        myanim = GetComponent<Animator>();
       
        // With no idle call yet, attacks go to the right: facingLeft keeps its default of false.
        facingRight = true;

    }
    
  
    void Update()
    {
        
      
           
        
      
        
       
    }
    /// <summary>
    /// After this call, attacks use state 2 and spawn on the negative-x side.
    /// </summary>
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
    public void Fireattack()
    {
        // Mana must be strictly above the cost. With 0.3 mana one fireball leaves about 0.1, and a
        // second call does nothing because 0.1 is not above 0.2.
        if(facingLeft == true && kee.playerMana > 0.2f)
        {
            kee.playerMana -= 0.2f;
            myanim.SetInteger("State", 2);
            StartCoroutine(backtoidleleft());
            // Spawns 4 units ahead and 0.3 units up on the z = 0 plane, with no rotation.
            Instantiate(fireballleft, new Vector3(transform.position.x - 4f, transform.position.y + 0.3f, 0f), Quaternion.identity);
        }
        if(facingRight == true && kee.playerMana > 0.2f)
        {
            kee.playerMana -= 0.2f;
            myanim.SetInteger("State", 3);
            StartCoroutine(backtoidleright());
            Instantiate(fireballright, new Vector3(transform.position.x + 4f, transform.position.y + 0.3f, 0f), Quaternion.identity);
        }
    }
    public void Rockattack()
    {
        if (facingLeft == true && kee.playerMana > 0.3f)
        {
            kee.playerMana -= 0.3f;
            myanim.SetInteger("State", 2);
            StartCoroutine(backtoidleleft());
            // The rock appears 5 units above the character and 3 units toward the facing side.
            Instantiate(fallingrock, new Vector3(transform.position.x - 3f, transform.position.y + 5f, 0f), Quaternion.identity);
        }
        if (facingRight == true && kee.playerMana > 0.3f)
        {
            kee.playerMana -= 0.3f;
            myanim.SetInteger("State", 3);
            StartCoroutine(backtoidleright());
            Instantiate(fallingrock, new Vector3(transform.position.x + 3f, transform.position.y + 5f, 0f), Quaternion.identity);
        }
    }
    public void Blackfireattack()
    {
        if (facingLeft == true && kee.playerMana > 0.3f)
        {
            kee.playerMana -= 0.3f;
            myanim.SetInteger("State", 2);
            StartCoroutine(backtoidleleft());
            Instantiate(blackburn, new Vector3(transform.position.x - 3f, transform.position.y + 1f, 0f), Quaternion.identity);
        }
        if (facingRight == true && kee.playerMana > 0.3f)
        {
            kee.playerMana -= 0.3f;
            myanim.SetInteger("State", 3);
            StartCoroutine(backtoidleright());
            Instantiate(blackburn, new Vector3(transform.position.x + 3f, transform.position.y + 1f, 0f), Quaternion.identity);
        }
    }
    public void Susanoattack()
    {
        // Costs 0.4, so it needs more than 0.4 mana, and each use spawns two objects.
        if (facingLeft == true && kee.playerMana > 0.4f)
        {
            kee.playerMana -= 0.4f;
            myanim.SetInteger("State", 2);
            StartCoroutine(backtoidleleft());
            Instantiate(susanoleft, new Vector3(transform.position.x - 5f, transform.position.y + 0.5f, 0f), Quaternion.identity);
            // The arrow starts one unit beyond the susano and at the character's own height, not
            // 0.5 units up.
            Instantiate(leftarrow, new Vector3(transform.position.x - 6f, transform.position.y, 0f), Quaternion.identity);
        }
        if (facingRight == true && kee.playerMana > 0.4f)
        {
            kee.playerMana -= 0.4f;
            myanim.SetInteger("State", 3);
            StartCoroutine(backtoidleright());
            Instantiate(susanoright, new Vector3(transform.position.x + 5f, transform.position.y + 0.5f, 0f), Quaternion.identity);
            Instantiate(rightarrow, new Vector3(transform.position.x + 6f, transform.position.y, 0f), Quaternion.identity);
        }
    }
    /// <summary>
    /// Waits 0.3 seconds of scaled game time, then sets state 1 without checking the current
    /// facing. Each attack starts its own wait.
    /// </summary>
    IEnumerator backtoidleleft()
    {
        yield return new WaitForSeconds(0.3f);
        myanim.SetInteger("State", 1);
    }
    /// <summary>
    /// This is the right-facing counterpart of backtoidleleft and returns to State 0.
    /// </summary>
    IEnumerator backtoidleright()
    {
        yield return new WaitForSeconds(0.3f);
        myanim.SetInteger("State", 0);
    }
        /// <summary>
        /// Damage applies once per new contact, not per frame of contact, and nothing here stops
        /// playerHealth from going below zero.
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
