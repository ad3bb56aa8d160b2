/*
 * Drives a playable character's ranged skills: each public attack method checks and spends mana
 * from the shared chakra component, switches the Animator's State integer to an attack pose,
 * spawns the skill's prefabs beside the character and starts a coroutine that returns the pose to
 * idle after 0.3 seconds. The idleleft and idleright methods set the facing flags, and those flags
 * decide which side every attack fires toward. Collisions with tagged enemy objects lower the
 * shared health value.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class kaguya : MonoBehaviour
{
    /// <summary>
    /// Driven only through the "State" integer: 0 idle right, 1 idle left, 2 attacking left, 3
    /// attacking right.
    /// </summary>
    Animator myanim;
    /// <summary>
    /// The two flags are written as a pair, so after Start at most one is true and each attack
    /// below takes at most one branch.
    /// </summary>
    bool facingLeft;
    bool facingRight;
    /// <summary>
    /// Both wee and kee are read without checks, so they must be assigned before any attack or
    /// collision happens.
    /// </summary>
    public health wee;
    public GameObject sonleft;
    public GameObject sonright;
    public GameObject handleft;
    public GameObject handright;
    public GameObject rodleft;
    public GameObject rodright;
    public GameObject bigspaceleft;
    public GameObject bigspaceright;
    public GameObject smallspaceleft;
    public GameObject smallspaceright;
    public GameObject lavaleft;
    public GameObject lavaright;
    public GameObject bombleft;
    public GameObject bombright;
    public chakra kee;
    // Use this for initialization
    void Start()
    {

        myanim = GetComponent<Animator>();
        // facingLeft keeps its default of false, so attacks fire to the right until idleleft is
        // first called.
        facingRight = true;
    }

    // Update is called once per frame
    void Update()
    {




    }
    /// <summary>
    /// idleleft and idleright are the only methods that change facing.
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

    public void Handattack()
    {
        // The test is strictly greater than the cost, so with exactly 0.2 mana the attack does
        // nothing.
        if(facingLeft && kee.playerMana > 0.2f)
        {
            kee.playerMana -= 0.2f;
            myanim.SetInteger("State", 2);
            // The coroutine restores idle-left after 0.3 s; attacking again within that time
            // stacks another pending reset.
            StartCoroutine(backtoidleleft());
            Instantiate(handleft, new Vector3(transform.position.x - 3, transform.position.y, 0), Quaternion.identity);
        }
        // Cannot also run after the left branch, because facingLeft and facingRight are never both
        // true.
        if(facingRight && kee.playerMana > 0.2f)
        {
            kee.playerMana -= 0.2f;
            myanim.SetInteger("State", 3);
            StartCoroutine(backtoidleright());
            Instantiate(handright, new Vector3(transform.position.x + 3, transform.position.y, 0), Quaternion.identity);
        }
    }
    public void Bombattack()
    {
        // Example: with 0.5 mana a bomb leaves 0.1, which then fails every other skill's check,
        // since the cheapest costs 0.2.
        if (facingLeft && kee.playerMana > 0.4f)
        {
            kee.playerMana -= 0.4f;
            myanim.SetInteger("State", 2);
            StartCoroutine(backtoidleleft());
            Instantiate(bombleft, new Vector3(transform.position.x - 4, transform.position.y+1, 0), Quaternion.identity);
        }
        if (facingRight && kee.playerMana > 0.4f)
        {
            kee.playerMana -= 0.4f;
            myanim.SetInteger("State", 3);
            StartCoroutine(backtoidleright());
            Instantiate(bombright, new Vector3(transform.position.x + 4, transform.position.y+1, 0), Quaternion.identity);
        }
    }
    public void Son()
    {
        if (facingLeft && kee.playerMana > 0.3f)
        {
            kee.playerMana -= 0.3f;
            myanim.SetInteger("State", 2);
            StartCoroutine(backtoidleleft());
            Instantiate(sonleft, new Vector3(transform.position.x - 2, transform.position.y+0.3f, 0), Quaternion.identity);
        }
        if (facingRight && kee.playerMana > 0.3f)
        {
            kee.playerMana -= 0.3f;
            myanim.SetInteger("State", 3);
            StartCoroutine(backtoidleright());
            Instantiate(sonright, new Vector3(transform.position.x + 2, transform.position.y+0.3f, 0), Quaternion.identity);
        }
    }
    public void Rodattack()
    {
        if(facingLeft && kee.playerMana > 0.3f)
        {
            kee.playerMana -= 0.3f;
            myanim.SetInteger("State", 2);
            StartCoroutine(backtoidleleft());
            Instantiate(rodleft, new Vector3(transform.position.x - 3, transform.position.y, 0), Quaternion.identity);
            // The rod and its effect spawn at the same point, three units ahead.
            Instantiate(smallspaceleft, new Vector3(transform.position.x - 3, transform.position.y, 0), Quaternion.identity);
        }
        if(facingRight && kee.playerMana > 0.3f)
        {
            kee.playerMana -= 0.3f;
            myanim.SetInteger("State", 3);
            StartCoroutine(backtoidleright());
            Instantiate(rodright, new Vector3(transform.position.x + 3, transform.position.y, 0), Quaternion.identity);
            Instantiate(smallspaceright, new Vector3(transform.position.x + 3, transform.position.y, 0), Quaternion.identity);

        }
    }
    public void Lavaattack()
    {
        if (facingLeft && kee.playerMana > 0.4f)
        {
            kee.playerMana -= 0.4f;
            myanim.SetInteger("State", 2);
            StartCoroutine(backtoidleleft());
            // The lava lands six units ahead on the character's height, while its effect sits four
            // units ahead and one unit higher.
            Instantiate(lavaleft, new Vector3(transform.position.x - 6, transform.position.y, 0), Quaternion.identity);
            Instantiate(bigspaceleft, new Vector3(transform.position.x-4, transform.position.y + 1f,0), Quaternion.identity);
        }
        if (facingRight && kee.playerMana > 0.4f)
        {
            kee.playerMana -= 0.4f;
            myanim.SetInteger("State", 3);
            StartCoroutine(backtoidleright());
            Instantiate(lavaright, new Vector3(transform.position.x + 6, transform.position.y, 0), Quaternion.identity);
            Instantiate(bigspaceright, new Vector3(transform.position.x + 4, transform.position.y + 1f, 0), Quaternion.identity);
        }
    }


    // Function for The ActionAttack
    IEnumerator backtoidleleft()
    {
        // Waits in scaled game time, so pausing via timeScale also delays the return to idle.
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
    /// Each tag check is separate, but an object carries one tag, so a single collision applies at
    /// most one damage amount.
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
