/*
 * Drives a playable character with two attacks that each cost 0.3 mana from the shared chakra
 * component: Boomattack spawns its prefab three units ahead and five units up, and Birdsattack
 * spawns its prefab two units ahead at the character's height. Facing comes from idleleft and
 * idleright, each attack plays pose 2 or 3 and starts a timer back to idle, and enemy contacts
 * lower the shared health value.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class deidera : MonoBehaviour
{
    private Animator myanim;
    private bool facingLeft;
    private bool facingRight;
    public health wee;
    public GameObject birdieleft;
    public GameObject birdieright;
    public GameObject boomleft;
    public GameObject boomright;
    public chakra kee;
    // Start is called before the first frame update
    void Start()
    {
        // Start only assigns facingRight, so facingLeft keeps its default false and attacks fire
        // to the right until idleleft is called.
        myanim = GetComponent<Animator>();

        // 1 is flying left, 0 is flying right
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
    public void Boomattack()
    {
        // Both attacks use the same strict check: mana has to exceed 0.3, so from 0.5 one attack
        // leaves about 0.2 and the next is refused.
        if (facingLeft && kee.playerMana > 0.3f)
        {
            kee.playerMana -= 0.3f;
            myanim.SetInteger("State", 2);
            StartCoroutine(backtoidleleft());
            Instantiate(boomleft, new Vector3(transform.position.x - 3, transform.position.y+5f, 0), Quaternion.identity);

        }
        if (facingRight && kee.playerMana > 0.3f)
        {
            kee.playerMana -= 0.3f;
            myanim.SetInteger("State", 3);
            StartCoroutine(backtoidleright());
            Instantiate(boomright, new Vector3(transform.position.x + 3, transform.position.y + 5f, 0), Quaternion.identity);
        }
    }
    public void Birdsattack()
    {
        if (facingLeft && kee.playerMana > 0.3f)
        {
            kee.playerMana -= 0.3f;
            myanim.SetInteger("State", 2);
            StartCoroutine(backtoidleleft());
            Instantiate(birdieleft, new Vector3(transform.position.x - 2, transform.position.y, 0), Quaternion.identity);
        }
        if (facingRight && kee.playerMana > 0.3f)
        {
            kee.playerMana -= 0.3f;
            myanim.SetInteger("State", 3);
            StartCoroutine(backtoidleright());
            Instantiate(birdieright, new Vector3(transform.position.x + 2, transform.position.y, 0), Quaternion.identity);
        }
    }
    /// <summary>
    /// Restores idle-left 0.3 s after a left-facing attack; backtoidleright does the same for the right.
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
    private void OnCollisionEnter2D(Collision2D other)
    {


        // Tags are checked independently, but one contact has one tag, so at most one deduction
        // runs; from 1.0 health a sandninja contact leaves about 0.92.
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
