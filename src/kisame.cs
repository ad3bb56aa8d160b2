/*
 * Same skill pattern as the other character with its own two skills and costs: a public attack
 * checks and spends shared mana, sets the Animator State to an attack pose, spawns a prefab two
 * units ahead on the facing side and resets to idle after 0.3 seconds. Facing is set only by
 * idleleft and idleright, and enemy collisions lower the shared health value by tag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class kisame : MonoBehaviour {
    /// <summary>
    /// Animator "State": 0 idle right, 1 idle left, 2 attacking left, 3 attacking right.
    /// </summary>
    Animator myanim;
    bool facingLeft;
    bool facingRight;
    public health wee;
    public GameObject sharkleft;
    public GameObject sharkright;
    public GameObject poolleft;
    public GameObject poolright;


    public chakra kee;
    // Use this for initialization
    void Start()
    {

        myanim = GetComponent<Animator>();
        facingRight = true;
    }

    // Update is called once per frame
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

    public void Poolattack()
    {
        // The strict check means exactly 0.2 mana is not enough; the pool spawns half a unit below
        // the character.
        if (facingLeft && kee.playerMana > 0.2f )
        {
            kee.playerMana -= 0.2f;
            myanim.SetInteger("State", 2);
            StartCoroutine(backtoidleleft());
            Instantiate(poolleft, new Vector3(transform.position.x - 2, transform.position.y - 0.5f, 0), Quaternion.identity);
        }
        if (facingRight && kee.playerMana > 0.2f)
        {
            kee.playerMana -= 0.2f;
            myanim.SetInteger("State", 3);
            StartCoroutine(backtoidleright());
            Instantiate(poolright, new Vector3(transform.position.x + 2, transform.position.y - 0.5f, 0), Quaternion.identity);
        }
    }
    public void Sharkattack()
    {
        // Example: with 0.5 mana a shark leaves 0.2, which then fails the pool's check as well.
        if(facingLeft && kee.playerMana > 0.3f){
            kee.playerMana -= 0.3f;
            myanim.SetInteger("State", 2);
            StartCoroutine(backtoidleleft());
            Instantiate(sharkleft, new Vector3(transform.position.x - 2, transform.position.y, 0), Quaternion.identity);
        }
        if(facingRight && kee.playerMana > 0.3f)
        {
            kee.playerMana -= 0.3f;
            myanim.SetInteger("State", 3);
            StartCoroutine(backtoidleright());
            Instantiate(sharkright, new Vector3(transform.position.x + 2, transform.position.y, 0), Quaternion.identity);

        }
    }

   
    

    // Function for The ActionAttack
    IEnumerator backtoidleleft()
    {
        // Repeated attacks within 0.3 s queue several resets, each writing the same idle value.
        yield return new WaitForSeconds(0.3f);
        myanim.SetInteger("State", 1);
    }
    // Function for The ActionAttack2
    IEnumerator backtoidleright()
    {
        yield return new WaitForSeconds(0.3f);
        myanim.SetInteger("State", 0);
    }
    /// <summary>
    /// Damage per tag differs from the other character's, for example spiders take 0.04 here
    /// instead of 0.02.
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

}
