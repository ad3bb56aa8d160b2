/*
 * Moves an enemy to the right each frame and removes it with an explosion when it touches the
 * player or one of many tagged attackers. A hit from a tagged attacker adds one point to sums on
 * the scene's altmoney object, but touching the player explodes the enemy without scoring. The
 * collision and trigger handlers share the destroyed flag, so one enemy explodes and scores at
 * most once, even when several contacts arrive in the same frame.
 */
using UnityEngine;

public class sandguyright : MonoBehaviour
{
    //move right
    [SerializeField] private float speed;
    /// <summary>
    /// This is the explosion prefab, spawned at the enemy's x and y with z forced to 0 whenever the
    /// enemy is removed.
    /// </summary>
    public GameObject boom;
    /// <summary>
    /// Start finds this once by scanning the scene for an altmoney component, and every scoring
    /// branch increments its sums field.
    /// </summary>
    private altmoney themoney;
    private bool destroyed;
  
    void Start()
    {
        // FindObjectOfType returns the first active altmoney it finds, so if the scene holds
        // several, only that one receives the points.
        themoney = GameObject.FindObjectOfType<altmoney>();
    }

    
    void Update()
    {
        
        MoveRight();
    }

    public void MoveRight()
    {
        // Translate works in local space, so the direction follows the object's rotation. With
        // speed 3 at 60 frames per second, the enemy moves 0.05 units per frame.
        transform.Translate(Vector2.right * speed * Time.deltaTime);
    }

   

 void OnCollisionEnter2D(Collision2D other) //when collides with player, play bomb, forget score and destroy self
    {

        // Destroy waits until the end of the frame, so the checks below still run. A tag matches
        // at most one branch, so each contact gives one explosion, and destroyed stops any later
        // contact before the removal.
        if (destroyed) return;
        // Touching the player removes the enemy with an explosion but adds nothing to sums, unlike
        // every tag below.
        if (other.gameObject.tag == "Player")
        {
            Instantiate(boom, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity);
            destroyed = true;
            Destroy(gameObject);

        }

        // From here on, each listed tag is a scoring hit: explosion, one point, then removal. A
        // new attacker tag needs a copy of one of these blocks, and also one in the trigger
        // handler if its contacts arrive as triggers.
        if (other.gameObject.tag == "susano") //when collides with another clone, also play bomb and destroy self
        {
            Instantiate(boom, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity);
            // sums rises by exactly one per enemy, whichever attacker hit it.
            themoney.sums += 1;
            destroyed = true;
            Destroy(gameObject);
        }
        if (other.gameObject.tag == "boruto")
        {
            Instantiate(boom, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity);
            themoney.sums += 1;
            destroyed = true;
            Destroy(gameObject);
        }
        if (other.gameObject.tag == "kyubbi")
        {
            Instantiate(boom, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity);
            themoney.sums += 1;
            destroyed = true;
            Destroy(gameObject);
        }
         if (other.gameObject.tag == "narutoclone") 
        {
            Instantiate(boom, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity);
            themoney.sums += 1;
            destroyed = true;
            Destroy(gameObject);
        }
         if (other.gameObject.tag == "madara") 
        {
            Instantiate(boom, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity);
            themoney.sums += 1;
            destroyed = true;
            Destroy(gameObject);
        }
         if (other.gameObject.tag == "sasuke") 
        {
            Instantiate(boom, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity);
            themoney.sums += 1;
            destroyed = true;
            Destroy(gameObject);
        }
         if (other.gameObject.tag == "gedo") 
        {
            Instantiate(boom, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity);
            themoney.sums += 1;
            destroyed = true;
            Destroy(gameObject);
        }
         if (other.gameObject.tag == "sai") 
        {
            Instantiate(boom, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity);
            themoney.sums += 1;
            destroyed = true;
            Destroy(gameObject);
        }
         if (other.gameObject.tag == "shishu") 
        {
            Instantiate(boom, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity);
            themoney.sums += 1;
            destroyed = true;
            Destroy(gameObject);
        }
         if (other.gameObject.tag == "hinata") 
        {
            Instantiate(boom, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity);
            themoney.sums += 1;
            destroyed = true;
            Destroy(gameObject);
        }
         if (other.gameObject.tag == "itachi") 
        {
            Instantiate(boom, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity);
            themoney.sums += 1;
            destroyed = true;
            Destroy(gameObject);
        }
         if (other.gameObject.tag == "minato") 
        {
            Instantiate(boom, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity);
            themoney.sums += 1;
            destroyed = true;
            Destroy(gameObject);
        }
         if (other.gameObject.tag == "chocho") 
        {
            Instantiate(boom, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity);
            themoney.sums += 1;
            destroyed = true;
            Destroy(gameObject);
        }
         if (other.gameObject.tag == "mitsuki") 
        {
            Instantiate(boom, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity);
            themoney.sums += 1;
            destroyed = true;
            Destroy(gameObject);
        }
         if (other.gameObject.tag == "stl") 
        {
            Instantiate(boom, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity);
            themoney.sums += 1;
            destroyed = true;
            Destroy(gameObject);
        }
        if (other.gameObject.tag == "inojin") 
        {
            Instantiate(boom, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity);
            themoney.sums += 1;
            destroyed = true;
            Destroy(gameObject);
        }

    }

     /// <summary>
     /// Unity calls this handler for contacts that involve a trigger collider. It checks only five
     /// of the scoring tags (hinata, chocho, mitsuki, stl and inojin), and each scores exactly as
     /// in the collision handler. A player contact through a trigger is ignored.
     /// </summary>
     void OnTriggerEnter2D(Collider2D other)
    {
        // The flag is shared, so an enemy that already exploded on a collision earlier in the
        // frame cannot score again through a trigger.
        if (destroyed) return;

        
         if (other.gameObject.tag == "hinata") 
        {
            Instantiate(boom, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity);
            themoney.sums += 1;
            destroyed = true;
            Destroy(gameObject);
        }
         if (other.gameObject.tag == "chocho") 
        {
            Instantiate(boom, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity);
            themoney.sums += 1;
            destroyed = true;
            Destroy(gameObject);
        }
         if (other.gameObject.tag == "mitsuki") 
        {
            Instantiate(boom, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity);
            themoney.sums += 1;
            destroyed = true;
            Destroy(gameObject);
        }
         if (other.gameObject.tag == "stl") 
        {
            Instantiate(boom, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity);
            themoney.sums += 1;
            destroyed = true;
            Destroy(gameObject);
        }
        if (other.gameObject.tag == "inojin") 
        {
            Instantiate(boom, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity);
            themoney.sums += 1;
            destroyed = true;
            Destroy(gameObject);
        }

    }

}
