/*
 * Drives a player character whose public methods set an Animator integer named State, spend mana
 * from the linked chakra component and spawn prefabs beside the character on the side it faces.
 * The facing flags are written only by attackingleft and attackingright, so those calls decide
 * which side every later technique uses; until one is made, Start leaves the character facing
 * right. Each action starts a coroutine that restores an idle State after 0.3 seconds, and
 * collisions with tagged objects take health from the linked health component.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class madarauchiha : MonoBehaviour
{
    private Animator myanim;
    /// <summary>
    /// facingLeft and facingRight are kept opposite once either attack method has run, so at most
    /// one branch of each technique fires per call.
    /// </summary>
    private bool facingLeft;
    private bool facingRight;
    public GameObject firstsusanoleft;
    public GameObject firstsusanoright;
    public GameObject secondsusanoleft;
    public GameObject secondsusanoright;
    public GameObject finalsusanoleft;
    public GameObject finalsusanoright;
    public GameObject woodyleft;
    public GameObject woodyright;
    public health help;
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

    public void attackingleft()
    {
        // The left attack plays State 3 and its coroutine later sets State 1; the right attack
        // pairs State 2 with 0.
        myanim.SetInteger("State", 3);
        facingLeft = true;
        facingRight = false;
        StartCoroutine(backtoidleleft());
    }

    public void attackingright()
    {
        myanim.SetInteger("State", 2);
        facingRight = true;
        facingLeft = false;
        StartCoroutine(backtoidleright());
    }

    public void firstsusano()
    {

        // The mana test is strict and comes before the subtraction, so mana stays above zero: with
        // 0.5 it drops to 0.3, while exactly 0.2 refuses the cast and nothing happens.
        if (facingLeft && kee.playerMana > 0.2f)
        {
            kee.playerMana -= 0.2f;
            myanim.SetInteger("State", 5);
            StartCoroutine(backtoidleleft());
            // The spawn point is 5 units to the facing side and 2.3 units up, with z forced to 0
            // and no rotation.
            Instantiate(firstsusanoleft, new Vector3(transform.position.x - 5, transform.position.y + 2.3f, 0), Quaternion.identity);


        }
        if (facingRight && kee.playerMana > 0.2f)
        {
            kee.playerMana -= 0.2f;
            myanim.SetInteger("State", 5);
            StartCoroutine(backtoidleright());
            Instantiate(firstsusanoright, new Vector3(transform.position.x + 5, transform.position.y + 2.3f, 0), Quaternion.identity);



        }
    }
    public void secondsusano()
    {
        if (facingLeft && kee.playerMana > 0.3f)
        {
            kee.playerMana -= 0.3f;
            myanim.SetInteger("State", 5);
            StartCoroutine(backtoidleleft());
            Instantiate(secondsusanoleft, new Vector3(transform.position.x - 5, transform.position.y + 2.3f, 0), Quaternion.identity);
        }
        if (facingRight && kee.playerMana > 0.3f)
        {
            kee.playerMana -= 0.3f;
            myanim.SetInteger("State", 5);
            StartCoroutine(backtoidleright());
            Instantiate(secondsusanoright, new Vector3(transform.position.x + 5, transform.position.y + 2.3f, 0), Quaternion.identity);
        }
    }
    public void finalsusano()
    {
        // Costs 0.3 like secondsusano; only the prefab differs.
        if (facingLeft && kee.playerMana > 0.3f)
        {
            kee.playerMana -= 0.3f;
            myanim.SetInteger("State", 5);
            StartCoroutine(backtoidleleft());
            Instantiate(finalsusanoleft, new Vector3(transform.position.x - 5, transform.position.y + 2.3f, 0), Quaternion.identity);
        }
        if (facingRight && kee.playerMana > 0.3f)
        {
            kee.playerMana -= 0.3f;
            myanim.SetInteger("State", 5);
            StartCoroutine(backtoidleright());
            Instantiate(finalsusanoright, new Vector3(transform.position.x + 5, transform.position.y + 2.3f, 0), Quaternion.identity);
        }

    }
    public void summonwood()
    {
        if (facingLeft && kee.playerMana > 0.1f)
        {
            kee.playerMana -= 0.1f;
            myanim.SetInteger("State", 5);
            StartCoroutine(backtoidleleft());
            // Wood spawns at the character's own height, 2 units out, unlike the raised susano
            // spawns.
            Instantiate(woodyleft, new Vector3(transform.position.x - 2, transform.position.y, 0), Quaternion.identity);
        }
        if (facingRight && kee.playerMana > 0.1f)
        {
            kee.playerMana -= 0.1f;
            myanim.SetInteger("State", 5);
            StartCoroutine(backtoidleright());
            Instantiate(woodyright, new Vector3(transform.position.x + 2, transform.position.y, 0), Quaternion.identity);
        }

    }


    IEnumerator backtoidleleft()
    {
        // Each call starts its own coroutine, so two actions 0.2 seconds apart leave the first
        // one's reset to fire at 0.3 seconds, cutting the second animation short.
        yield return new WaitForSeconds(0.3f);

        myanim.SetInteger("State", 1);

    }

    /// <summary>
    /// Right-facing counterpart of backtoidleleft, returning to State 0.
    /// </summary>
    IEnumerator backtoidleright()
    {
        yield return new WaitForSeconds(0.3f);

        myanim.SetInteger("State", 0);



    }
    void OnCollisionEnter2D(Collision2D other)
    {


        // Tags are compared on contact start only, so holding contact deals damage once; a body
        // with neither tag changes nothing.
        if (other.gameObject.tag == "badspider")
        {
            help.playerHealth -= 0.04f;
        }

        if (other.gameObject.tag == "enemyblackflames")
        {
            help.playerHealth -= 0.08f;
}




    }
    }
