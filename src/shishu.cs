/*
 * Controls a character whose four attacks each spend from kee.playerMana and take their left or
 * right branch from the facing set by idleleft and idleright. A successful attack subtracts its
 * cost and sets State to 2 when facing left or 3 when facing right. It then spawns its prefabs and
 * starts a coroutine that returns State to the matching idle value 0.3 seconds later. Collisions
 * with certain tags subtract from the wee health object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class shishu : MonoBehaviour
{
    private Animator myanim;
    /// <summary>
    /// Start sets facingRight, and the idle methods keep the two flags opposite, so the branches of
    /// each attack exclude each other and mana is charged at most once per call.
    /// </summary>
    private bool facingLeft;
    private bool facingRight;
    public health wee;
    public GameObject fireballleft;
    public GameObject fireballright;
    public GameObject sharingan;
    public GameObject susanostandright;
    public GameObject susanostandleft;
    public GameObject susanoattackright;
    public GameObject susanoattackleft;
    public GameObject lefttoma;
    public GameObject righttoma;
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

     public void Fireattack()
    {
        // The check is strictly greater than the cost. With 0.5 mana, two fireballs fire (0.5 to
        // 0.3 to about 0.1), and with exactly 0.2, none fires.
        if (facingLeft && kee.playerMana > 0.2f)
        {
            kee.playerMana -= 0.2f;
            myanim.SetInteger("State", 2);
            // Each attack starts its own return-to-idle coroutine, so attacks less than 0.3
            // seconds apart queue several resets, each firing 0.3 seconds after its own call.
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

     public void Sharinganattack()
    {
        if (facingLeft && kee.playerMana > 0.2f)
        {
            kee.playerMana -= 0.2f;
            myanim.SetInteger("State", 2);
            StartCoroutine(backtoidleleft());
            // The sharingan prefab spawns on the character itself with zero offset, so the two
            // facings differ only in the State value and the coroutine they start.
            Instantiate(sharingan, new Vector3(transform.position.x + 0, transform.position.y + 0, 0), Quaternion.identity);
        }
         if (facingRight && kee.playerMana > 0.2f)
        {
            kee.playerMana -= 0.2f;
            myanim.SetInteger("State", 3);
            StartCoroutine(backtoidleright());
            Instantiate(sharingan, new Vector3(transform.position.x + 0, transform.position.y + 0, 0), Quaternion.identity);
        }
    }

     public void Susanoattack()
    {
        if (facingLeft && kee.playerMana > 0.4f)
        {
            kee.playerMana -= 0.4f;
            myanim.SetInteger("State", 2);
            StartCoroutine(backtoidleleft());
            // This attack costs 0.4 and spawns two prefabs at the same point, 5 units ahead and
            // 0.5 up: the attack object and lefttoma.
            Instantiate(susanoattackleft, new Vector3(transform.position.x - 5, transform.position.y + 0.5f, 0), Quaternion.identity);
            Instantiate(lefttoma, new Vector3(transform.position.x - 5, transform.position.y + 0.5f, 0), Quaternion.identity);
        }
         if (facingRight && kee.playerMana > 0.4f)
        {
            kee.playerMana -= 0.4f;
            myanim.SetInteger("State", 3);
            StartCoroutine(backtoidleright());
            Instantiate(susanoattackright, new Vector3(transform.position.x + 5, transform.position.y + 0.5f, 0), Quaternion.identity);
            Instantiate(righttoma, new Vector3(transform.position.x + 5, transform.position.y + 0.5f, 0), Quaternion.identity);
        }
    }

    public void Susanodefense()
    {
        if (facingLeft && kee.playerMana > 0.3f)
        {
            // The defensive stand costs 0.3 and spawns 4 units ahead and 0.5 up.
            kee.playerMana -= 0.3f;
            myanim.SetInteger("State", 2);
            StartCoroutine(backtoidleleft());
            Instantiate(susanostandleft, new Vector3(transform.position.x - 4, transform.position.y + 0.5f, 0), Quaternion.identity);
        }
         if (facingRight && kee.playerMana > 0.3f)
        {
            kee.playerMana -= 0.3f;
            myanim.SetInteger("State", 3);
            StartCoroutine(backtoidleright());
            Instantiate(susanostandright, new Vector3(transform.position.x + 4, transform.position.y + 0.5f, 0), Quaternion.identity);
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
    /// Damage is taken once per contact entry: 0.05 for enemyblackflames and 0.02 for sandninja,
    /// while other tags do nothing.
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
