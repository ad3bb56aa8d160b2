/*
 * Drives a second playable character in the same way. The idle methods set a mutually exclusive
 * facing. Each attack charges the linked chakra component's playerMana, sets attack state 2 or 3,
 * spawns a prefab and schedules a return to idle state 1 or 0 after 0.3 seconds. Contacts with two
 * enemy tags reduce the linked health component's playerHealth, through both the collision and the
 * trigger callback.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class sagehashirama : MonoBehaviour
{
      private Animator myanim;
   
    /// <summary>
    /// Only idleleft and idleright write these flags, and always to opposite values, so at most one
    /// attack branch runs.
    /// </summary>
    private bool facingLeft;
    private bool facingRight;
    
    public GameObject gedostuteright;
    public GameObject gedostuteleft;
    public GameObject woodmanstuteright;
    public GameObject woodmanstuteleft;
    public GameObject wooddragonright;
    public GameObject wooddragonleft;
    public GameObject deepforest;
    public chakra kee;
    public health hee;
    
  
     
    void Start()
    {
        
        myanim = GetComponent<Animator>();
       
        // The default facing is right until an idle method is called.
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
    /// The cheapest attack: mana must be above 0.1. For example, 0.25 mana allows two uses, leaving
    /// about 0.05.
    /// </summary>
    public void Gedoattack()
    {
        if(facingLeft == true && kee.playerMana > 0.1f)
        {
            kee.playerMana -= 0.1f;
            myanim.SetInteger("State", 2);
            StartCoroutine(backtoidleleft());
            // Spawns 2 units toward the facing side at the character's height.
            Instantiate(gedostuteleft, new Vector3(transform.position.x - 2f, transform.position.y, 0f), Quaternion.identity);
        }
        if(facingRight == true && kee.playerMana > 0.1f)
        {
            kee.playerMana -= 0.1f;
            myanim.SetInteger("State", 3);
            StartCoroutine(backtoidleright());
            Instantiate(gedostuteright, new Vector3(transform.position.x + 2f, transform.position.y, 0f), Quaternion.identity);
        }
    }
    public void Woodmanattack()
    {
        if (facingLeft == true && kee.playerMana > 0.2f)
        {
            kee.playerMana -= 0.2f;
            myanim.SetInteger("State", 2);
            StartCoroutine(backtoidleleft());
            // Spawns 5 units ahead and 1 unit up.
            Instantiate(woodmanstuteleft, new Vector3(transform.position.x - 5f, transform.position.y + 1f, 0f), Quaternion.identity);
        }
        if (facingRight == true && kee.playerMana > 0.2f)
        {
            kee.playerMana -= 0.2f;
            myanim.SetInteger("State", 3);
            StartCoroutine(backtoidleright());
            Instantiate(woodmanstuteright, new Vector3(transform.position.x + 5f, transform.position.y + 1f, 0f), Quaternion.identity);
        }
    }
    public void Wooddragonattack()
    {
        if (facingLeft == true && kee.playerMana > 0.3f)
        {
            kee.playerMana -= 0.3f;
            myanim.SetInteger("State", 2);
            StartCoroutine(backtoidleleft());
            Instantiate(wooddragonleft, new Vector3(transform.position.x - 5f, transform.position.y + 0.5f, 0f), Quaternion.identity);
        }
        if (facingRight == true && kee.playerMana > 0.3f)
        {
            kee.playerMana -= 0.3f;
            myanim.SetInteger("State", 3);
            StartCoroutine(backtoidleright());
            Instantiate(wooddragonright, new Vector3(transform.position.x + 5f, transform.position.y + 0.5f, 0f), Quaternion.identity);
        }
    }
    /// <summary>
    /// Both branches spawn at the same point, 3 units straight above the character, so the facing
    /// only selects the animation state and idle return.
    /// </summary>
    public void Forestattack()
    {
        if (facingLeft == true && kee.playerMana > 0.4f)
        {
            kee.playerMana -= 0.4f;
            myanim.SetInteger("State", 2);
            StartCoroutine(backtoidleleft());
            Instantiate(deepforest, new Vector3(transform.position.x, transform.position.y + 3f, 0f), Quaternion.identity);
        }
        if (facingRight == true && kee.playerMana > 0.4f)
        {
            kee.playerMana -= 0.4f;
            myanim.SetInteger("State", 3);
            StartCoroutine(backtoidleright());
            Instantiate(deepforest, new Vector3(transform.position.x, transform.position.y + 3f, 0f), Quaternion.identity);
        }
    }
    /// <summary>
    /// Sets the idle state after 0.3 seconds even if the facing changed in the meantime.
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
        /// A solid contact costs 0.04 for badspider and 0.08 for sandninja, once per new contact.
        /// </summary>
        void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "badspider")
        {
            hee.playerHealth -= 0.04f;
        }
        if (other.gameObject.tag == "sandninja")
        {
            hee.playerHealth -= 0.08f;
        }
       
    }
    /// <summary>
    /// The same damage for trigger overlaps. An object whose colliders raise both callbacks is
    /// charged twice.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "badspider")
        {
            hee.playerHealth -= 0.04f;
        }
        if (other.gameObject.tag == "sandninja")
        {
            hee.playerHealth -= 0.08f;
        }
    }
}
