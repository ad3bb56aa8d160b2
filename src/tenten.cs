/*
 * Controls a character with two attacks, each costing 0.2 from kee.playerMana and spawning prefabs
 * on the facing side. The facing flags set by idleleft and idleright choose the branch. State goes
 * to 2 or 3 during the attack, and a coroutine restores the idle value 0.3 seconds later. Contact
 * with certain tags subtracts from wee.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class tenten : MonoBehaviour
{
    private Animator myanim;
    private bool facingLeft;
    private bool facingRight;
    public health wee;
    public GameObject bombright;
    public GameObject bombleft;
    public GameObject a;
    public GameObject b;
    public GameObject c;
    public GameObject d;
    public GameObject e;
    public GameObject f;
    public GameObject g;
    public GameObject h;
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

     public void Bombattack()
    {
        if (facingLeft && kee.playerMana > 0.2f)
        {
            kee.playerMana -= 0.2f;
            myanim.SetInteger("State", 2);
            StartCoroutine(backtoidleleft());
            // The bomb appears 2 units ahead at the character's height, so from x = 5 facing left
            // it lands at x = 3.
            Instantiate(bombleft, new Vector3(transform.position.x - 2, transform.position.y, 0), Quaternion.identity);
        }
         if (facingRight && kee.playerMana > 0.2f)
        {
            kee.playerMana -= 0.2f;
            myanim.SetInteger("State", 3);
            StartCoroutine(backtoidleright());
            Instantiate(bombright, new Vector3(transform.position.x + 2, transform.position.y, 0), Quaternion.identity);
        }
    }

     public void Weaponattack()
    {
        if (facingLeft && kee.playerMana > 0.2f)
        {
            kee.playerMana -= 0.2f;
            myanim.SetInteger("State", 2);
            StartCoroutine(backtoidleleft());
            // A single 0.2 charge spawns four prefabs in a column 2 units ahead: 1 and 2 units
            // above the character and 1 and 2 units below.
            Instantiate(a, new Vector3(transform.position.x - 2, transform.position.y + 1, 0), Quaternion.identity);
            Instantiate(b, new Vector3(transform.position.x - 2, transform.position.y + 2, 0), Quaternion.identity);
            Instantiate(c, new Vector3(transform.position.x - 2, transform.position.y - 1, 0), Quaternion.identity);
            Instantiate(d, new Vector3(transform.position.x - 2, transform.position.y - 2, 0), Quaternion.identity);

        }
         if (facingRight && kee.playerMana > 0.2f)
        {
            kee.playerMana -= 0.2f;
            myanim.SetInteger("State", 3);
            StartCoroutine(backtoidleright());
            // The right side pairs prefabs with heights differently from the left: b sits 2 up but
            // f sits 1 down, and c sits 1 down but g sits 2 up, so e to h do not mirror a to d in
            // order.
            Instantiate(e, new Vector3(transform.position.x + 2, transform.position.y + 1, 0), Quaternion.identity);
            Instantiate(f, new Vector3(transform.position.x + 2, transform.position.y - 1, 0), Quaternion.identity);
             Instantiate(g, new Vector3(transform.position.x + 2, transform.position.y + 2, 0), Quaternion.identity);
            Instantiate(h, new Vector3(transform.position.x + 2, transform.position.y - 2, 0), Quaternion.identity);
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
     /// Each contact entry subtracts once: 0.05 for enemyblackflames and 0.02 for sandninja.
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
