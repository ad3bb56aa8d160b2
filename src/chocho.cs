/*
 * Drives a playable character whose two attacks draw mana from the shared chakra component:
 * Ballattack spawns the same ball prefab at the character's own position whichever way it faces,
 * and Rockattack spawns a left or right rock two units ahead. Each attack sets an attack pose and
 * a coroutine restores idle 0.3 s later; idleleft and idleright set the facing first, and enemy
 * contacts lower the shared health value.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class chocho : MonoBehaviour
{
    private Animator myanim;
    private bool facingLeft;
    private bool facingRight;
    public health wee;
    public GameObject rockleft;
    public GameObject rockright;
    /// <summary>
    /// One prefab for both facings; the two Ballattack branches differ only in the animator pose
    /// and which idle timer runs.
    /// </summary>
    public GameObject ball;
    public chakra kee;


    // Start is called before the first frame update
    void Start()
    {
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
    public void Ballattack()
    {
        // Mana must be above 0.2 and drops by 0.2, so from 0.5 two balls leave about 0.1 and a
        // third call does nothing.
        if (facingLeft && kee.playerMana > 0.2f)
        {
            kee.playerMana -= 0.2f;
            myanim.SetInteger("State", 2);
            StartCoroutine(backtoidleleft());
            Instantiate(ball, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity);

        }
        if (facingRight && kee.playerMana > 0.2f)
        {
            kee.playerMana -= 0.2f;
            myanim.SetInteger("State", 3);
            StartCoroutine(backtoidleright());
            Instantiate(ball, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity);

        }
    }
    public void Rockattack()
    {
        // Rocks cost 0.3: from 1.0 mana three rocks leave about 0.1, and the fourth is refused.
        if (facingLeft && kee.playerMana > 0.3f)
        {
            kee.playerMana -= 0.3f;
            myanim.SetInteger("State", 2);
            StartCoroutine(backtoidleleft());
            Instantiate(rockleft, new Vector3(transform.position.x - 2, transform.position.y, 0), Quaternion.identity);
        }
        if (facingRight && kee.playerMana > 0.3f)
        {
            kee.playerMana -= 0.3f;
            myanim.SetInteger("State", 3);
            StartCoroutine(backtoidleright());
            Instantiate(rockright, new Vector3(transform.position.x + 2, transform.position.y, 0), Quaternion.identity);
        }
    }
}
