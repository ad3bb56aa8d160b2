/*
 * Drives a playable character whose two attacks draw mana from the shared chakra component and
 * spawn a left or right prefab beside it, without changing the animator, so no attack pose or idle
 * timer runs. Its contact damage differs: enemyblackflames costs 0.05 health, sandninja only 0.02,
 * and badspider does nothing.
 */
using UnityEngine;

public class uzumakiboruto : MonoBehaviour
{
    private Animator myanim;
    private bool facingLeft;
    private bool facingRight;
    public health wee;
    public GameObject ransenganleft;
    public GameObject ransenganright;
    public GameObject cloneyleft;
    public GameObject cloneyright;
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
    /// <summary>
    /// Costs 0.2 and spawns one unit ahead; mana must exceed the cost, so from 0.3 one call leaves
    /// about 0.1 and the next fails.
    /// </summary>
    public void ransenganattack()
    {
        if (facingLeft && kee.playerMana > 0.2f)
        {
            kee.playerMana -= 0.2f;
            Instantiate(ransenganleft, new Vector3(transform.position.x - 1, transform.position.y, 0), Quaternion.identity);
        }
        if (facingRight && kee.playerMana > 0.2f)
        {
            kee.playerMana -= 0.2f;
            Instantiate(ransenganright, new Vector3(transform.position.x + 1, transform.position.y, 0), Quaternion.identity);
        }
    }
    public void cloneattack()
    {
        // The cheapest attack, spawned two units ahead and 0.3 lower: from 0.35 mana three clones
        // leave about 0.05 and a fourth is refused.
        if (facingLeft && kee.playerMana > 0.1f)
        {
            kee.playerMana -= 0.1f;
            Instantiate(cloneyleft, new Vector3(transform.position.x - 2, transform.position.y - 0.3f, 0), Quaternion.identity);
        }
        if (facingRight && kee.playerMana > 0.1f)
        {
            kee.playerMana -= 0.1f;
            Instantiate(cloneyright, new Vector3(transform.position.x + 2, transform.position.y - 0.3f, 0), Quaternion.identity);
        }
    }
    private void OnCollisionEnter2D(Collision2D other)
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
