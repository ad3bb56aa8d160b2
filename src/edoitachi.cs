/*
 * Drives a playable character with four attacks paid from the shared chakra component: a bird at
 * 0.2 mana, and three susano variants at 0.3, 0.4 and 0.4 that spawn four units ahead at rising
 * heights. Susano2attack is the only one that spawns two prefabs, adding a bead object one unit
 * ahead. idleleft and idleright choose which prefab of each left/right pair is used, each attack
 * plays pose 2 or 3 and starts a 0.3 s return to idle, and enemy contacts lower the shared health
 * value.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class edoitachi : MonoBehaviour
{
    private Animator myanim;
    private bool facingLeft;
    private bool facingRight;
    public health wee;
    public GameObject susano1left;
    public GameObject susano1right;
    public GameObject susano2left;
    public GameObject susano2right;
    public GameObject susano3left;
    public GameObject susano3right;
    public GameObject birdleft;
    public GameObject birdright;
    public GameObject beadleft;
    public GameObject beadright;
    /// <summary>
    /// Shared mana pool read and reduced by every attack; a failed check leaves mana, animation and
    /// scene unchanged.
    /// </summary>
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
    public void Birdattack()
    {
        if (facingLeft && kee.playerMana > 0.2f)
        {
            kee.playerMana -= 0.2f;
            myanim.SetInteger("State", 2);
            StartCoroutine(backtoidleleft());
            Instantiate(birdleft, new Vector3(transform.position.x - 2, transform.position.y + 1, 0), Quaternion.identity);
        }
        if (facingRight && kee.playerMana > 0.2f)
        {
            kee.playerMana -= 0.2f;
            myanim.SetInteger("State", 3);
            StartCoroutine(backtoidleright());
            Instantiate(birdright, new Vector3(transform.position.x + 2, transform.position.y + 1, 0), Quaternion.identity);
        }
    }
    /// <summary>
    /// Costs 0.3 and spawns at the character's height; Susano2attack and Susano3attack cost 0.4 and
    /// raise the spawn by 1 and 2 units.
    /// </summary>
    public void Susano1attack()
    {
        if (facingLeft && kee.playerMana > 0.3f)
        {
            kee.playerMana -= 0.3f;
            myanim.SetInteger("State", 2);
            StartCoroutine(backtoidleleft());
            Instantiate(susano1left, new Vector3(transform.position.x - 4, transform.position.y, 0), Quaternion.identity);
        }
        if (facingRight && kee.playerMana > 0.3f)
        {
            kee.playerMana -= 0.3f;
            myanim.SetInteger("State", 3);
            StartCoroutine(backtoidleright());
            Instantiate(susano1right, new Vector3(transform.position.x + 4, transform.position.y , 0), Quaternion.identity);
        }
    }
    public void Susano2attack()
    {
        // Mana is checked and spent once for both spawned objects, so from 0.5 this leaves about
        // 0.1 and places the susano at x-4 and the bead at x-1 when facing left.
        if (facingLeft && kee.playerMana > 0.4f)
        {
            kee.playerMana -= 0.4f;
            myanim.SetInteger("State", 2);
            StartCoroutine(backtoidleleft());
            Instantiate(susano2left, new Vector3(transform.position.x - 4, transform.position.y+1, 0), Quaternion.identity);
            // The bead is placed 1.4 units above the character, 0.4 above the susano, and three
            // units nearer to it.
            Instantiate(beadleft, new Vector3(transform.position.x - 1, transform.position.y+1.4f, 0), Quaternion.identity);
        }
        if (facingRight && kee.playerMana > 0.4f)
        {
            kee.playerMana -= 0.4f;
            myanim.SetInteger("State", 3);
            StartCoroutine(backtoidleright());
            Instantiate(susano2right, new Vector3(transform.position.x + 4, transform.position.y + 1, 0), Quaternion.identity);
            Instantiate(beadright, new Vector3(transform.position.x + 1, transform.position.y + 1.4f, 0), Quaternion.identity);
        }
    }
    public void Susano3attack()
    {
        if (facingLeft && kee.playerMana > 0.4f)
        {
            kee.playerMana -= 0.4f;
            myanim.SetInteger("State", 2);
            StartCoroutine(backtoidleleft());
            Instantiate(susano3left, new Vector3(transform.position.x - 4, transform.position.y + 2, 0), Quaternion.identity);
        }
        if (facingRight && kee.playerMana > 0.4f)
        {
            kee.playerMana -= 0.4f;
            myanim.SetInteger("State", 3);
            StartCoroutine(backtoidleright());
            Instantiate(susano3right, new Vector3(transform.position.x + 4, transform.position.y + 2, 0), Quaternion.identity);
        }
    }
    IEnumerator backtoidleleft()
    {
        yield return new WaitForSeconds(0.3f);
        // Sets only the animator; the facing flags stay as they were, so a later attack still uses
        // the side chosen by idleleft or idleright.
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
