/*
 * Drives one playable character: idleleft and idleright set the facing and idle animation, and
 * each attack spends mana from the shared chakra component, plays an attack pose, spawns a prefab
 * on the facing side and starts a coroutine that restores idle 0.3 s later. Enemy contacts lower
 * the shared health value. The facing flags are always set as a pair, so an attack call runs at
 * most one of its two branches.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class akashi : MonoBehaviour
{
    /// <summary>
    /// Animator driven only through its integer State: 0 idle right, 1 idle left, 2 attack left, 3
    /// attack right.
    /// </summary>
    private Animator myanim;
    private bool facingLeft;
    private bool facingRight;
    public health wee;
    public GameObject cloneleft;
    public GameObject cloneright;
    public GameObject wallleft;
    public GameObject wallright;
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
    public void Quickattack()
    {
        // The check is strictly greater than the cost, so mana must exceed 0.2; with about 0.5
        // left, two quick attacks leave about 0.1 and a third is refused without any effect.
        if (facingLeft && kee.playerMana > 0.2f)
        {
            kee.playerMana -= 0.2f;
            myanim.SetInteger("State", 2);
            // Each attack starts its own 0.3 s timer, so when two attacks fall within that time
            // the first timer returns the animator to idle early.
            StartCoroutine(backtoidleleft());
            Instantiate(wallleft, new Vector3(transform.position.x - 3, transform.position.y+0.5f, 0), Quaternion.identity);
           
        }
        if (facingRight && kee.playerMana > 0.2f)
        {
            kee.playerMana -= 0.2f;
            myanim.SetInteger("State", 3);
            StartCoroutine(backtoidleright());
            Instantiate(wallright, new Vector3(transform.position.x + 3, transform.position.y + 0.5f, 0), Quaternion.identity);
            
        }
    }
    public void Stoneattack()
    {
        if (facingLeft && kee.playerMana > 0.4f)
        {
            kee.playerMana -= 0.4f;
            myanim.SetInteger("State", 2);
            StartCoroutine(backtoidleleft());
            Instantiate(cloneleft, new Vector3(transform.position.x - 4, transform.position.y+1, 0), Quaternion.identity);
        }
        if (facingRight && kee.playerMana > 0.4f)
        {
            kee.playerMana -= 0.4f;
            myanim.SetInteger("State", 3);
            StartCoroutine(backtoidleright());
            Instantiate(cloneright, new Vector3(transform.position.x + 4, transform.position.y+1, 0), Quaternion.identity);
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
}
