/*
 * Controls a character with three attacks that share one pattern. Each checks kee.playerMana
 * against its cost, subtracts the cost, sets State to 2 when facing left or 3 when facing right,
 * starts the return-to-idle coroutine and spawns a prefab on the facing side. Facing comes from
 * idleleft and idleright, and right is the default after Start. Collisions subtract tag-specific
 * damage from wee.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class stl : MonoBehaviour
{
    private Animator myanim;
    /// <summary>
    /// The idle methods keep these flags opposite, so each attack runs at most one branch and
    /// charges mana once.
    /// </summary>
    private bool facingLeft;
    private bool facingRight;
    public health wee;
    public GameObject fireballleft;
    public GameObject fireballright;
    public GameObject fallingrock;
    public GameObject susanoright;
    public GameObject susanoleft;
    public chakra kee;
     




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

    /// <summary>
    /// Puts the animator back to left idle (1) 0.3 seconds after an attack; backtoidleright does the same for
    /// right idle (0).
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
    /// Each contact entry subtracts once: 0.04 for badspider, 0.08 for sandninja and 0.05 for
    /// enemyblackflames.
    /// </summary>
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

    public void Fireattack()
    {
        // The cost is 0.2 and the check is strictly greater, so a little more than 0.2 mana is
        // needed. Fireballs appear 4 units ahead and 0.3 up.
        if (facingLeft && kee.playerMana > 0.2f)
        {
            kee.playerMana -= 0.2f;
            myanim.SetInteger("State", 2);
            StartCoroutine(backtoidleleft());
            Instantiate(fireballleft, new Vector3(transform.position.x - 4, transform.position.y + 0.3f, 0), Quaternion.identity);
        }
         if (facingRight && kee.playerMana > 0.2f)
        {
            kee.playerMana -= 0.2f;
            myanim.SetInteger("State", 3);
            StartCoroutine(backtoidleright());
            Instantiate(fireballright, new Vector3(transform.position.x + 4, transform.position.y + 0.3f, 0), Quaternion.identity);
        }
    }

     public void Rockattack()
    {
        if (facingLeft && kee.playerMana > 0.3f)
        {
            kee.playerMana -= 0.3f;
            myanim.SetInteger("State", 2);
            StartCoroutine(backtoidleleft());
            // The rock spawns 3 units ahead and 5 units above, so from (10, 0) facing left it
            // appears at (7, 5).
            Instantiate(fallingrock, new Vector3(transform.position.x - 3, transform.position.y + 5, 0), Quaternion.identity);
        }
         if (facingRight && kee.playerMana > 0.3f)
        {
            kee.playerMana -= 0.3f;
            myanim.SetInteger("State", 3);
            StartCoroutine(backtoidleright());
            Instantiate(fallingrock, new Vector3(transform.position.x + 3, transform.position.y + 5, 0), Quaternion.identity);
        }
    }

     public void Susanoattack()
    {
        // This attack costs 0.3, like Rockattack, and spawns 5 units ahead and 2.5 up. With 0.7
        // mana, two such attacks fit (0.7 to 0.4 to about 0.1).
        if (facingLeft && kee.playerMana > 0.3f)
        {
            kee.playerMana -= 0.3f;
            myanim.SetInteger("State", 2);
            StartCoroutine(backtoidleleft());
            Instantiate(susanoleft, new Vector3(transform.position.x - 5, transform.position.y + 2.5f, 0), Quaternion.identity);
        }
         if (facingRight && kee.playerMana > 0.3f)
        {
            kee.playerMana -= 0.3f;
            myanim.SetInteger("State", 3);
            StartCoroutine(backtoidleright());
            Instantiate(susanoright, new Vector3(transform.position.x + 5, transform.position.y + 2.5f, 0), Quaternion.identity);
        }
    }
    
   
}
