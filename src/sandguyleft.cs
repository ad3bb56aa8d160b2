/*
 * Moves an enemy leftward every frame. When it touches the player or one of many tagged friendly
 * objects, it spawns a boom prefab at its position and destroys itself. Every friendly tag also
 * adds 1 to the altmoney component's sums. The destroyed flag makes each enemy pay out and explode
 * at most once, even when several contacts arrive before the deferred Destroy takes effect.
 * Trigger overlaps are handled for a subset of the tags.
 */
using UnityEngine;

public class sandguyleft : MonoBehaviour
{
    /// <summary>
    /// Speed is in units per second. For example, speed 2 at 60 frames per second moves about 0.033
    /// units per frame.
    /// </summary>
    [SerializeField] private float speed;
    public GameObject boom;
    /// <summary>
    /// Found once in Start and used for every reward, so an active altmoney must exist in the scene
    /// by then.
    /// </summary>
    private altmoney themoney;
    /// <summary>
    /// Set just before Destroy and checked first in both contact callbacks.
    /// </summary>
    private bool destroyed;
    void Start()
    {
        // Returns one active altmoney instance or null, and the search runs only once per enemy.
        themoney = FindObjectOfType<altmoney>();
    }

    
    void Update()
    {
        MoveLeft();
    }
    public void MoveLeft()
    {
        // Translate defaults to the object's local space, so a rotated enemy moves along its own
        // left axis.
        transform.Translate(Vector2.left * speed * Time.deltaTime);
    }
     void OnCollisionEnter2D(Collision2D other)
    {
        // Destroy is deferred to the end of the frame; until then further contacts do nothing.
        if (destroyed) return;
        // Touching the player destroys the enemy without any reward.
        if (other.gameObject.tag == "Player")
        {
            // The boom is placed at the enemy's position on the z = 0 plane before the enemy is
            // removed.
            Instantiate(boom, new Vector3(transform.position.x, transform.position.y, 0f), Quaternion.identity);
            destroyed = true;
            Destroy(gameObject);
        }
        // A tag holds one string, so at most one of these checks matches per contact. Each match
        // adds exactly 1.
        if (other.gameObject.tag == "susano")
        {
            Instantiate(boom, new Vector3(transform.position.x, transform.position.y, 0f), Quaternion.identity);
            themoney.sums += 1;
            destroyed = true;
            Destroy(gameObject);
        }
        if (other.gameObject.tag == "boruto")
        {
            Instantiate(boom, new Vector3(transform.position.x, transform.position.y, 0f), Quaternion.identity);
            themoney.sums += 1;
            destroyed = true;
            Destroy(gameObject);
        }
        if (other.gameObject.tag == "kyubbi")
        {
            Instantiate(boom, new Vector3(transform.position.x, transform.position.y, 0f), Quaternion.identity);
            themoney.sums += 1;
            destroyed = true;
            Destroy(gameObject);
        }
        if (other.gameObject.tag == "narutoclone")
        {
            Instantiate(boom, new Vector3(transform.position.x, transform.position.y, 0f), Quaternion.identity);
            themoney.sums += 1;
            destroyed = true;
            Destroy(gameObject);
        }
        if (other.gameObject.tag == "madara")
        {
            Instantiate(boom, new Vector3(transform.position.x, transform.position.y, 0f), Quaternion.identity);
            themoney.sums += 1;
            destroyed = true;
            Destroy(gameObject);
        }
        if (other.gameObject.tag == "sasuke")
        {
            Instantiate(boom, new Vector3(transform.position.x, transform.position.y, 0f), Quaternion.identity);
            themoney.sums += 1;
            destroyed = true;
            Destroy(gameObject);
        }
        if (other.gameObject.tag == "gedo")
        {
            Instantiate(boom, new Vector3(transform.position.x, transform.position.y, 0f), Quaternion.identity);
            themoney.sums += 1;
            destroyed = true;
            Destroy(gameObject);
        }
        if (other.gameObject.tag == "sai")
        {
            Instantiate(boom, new Vector3(transform.position.x, transform.position.y, 0f), Quaternion.identity);
            themoney.sums += 1;
            destroyed = true;
            Destroy(gameObject);
        }
        if (other.gameObject.tag == "shishu")
        {
            Instantiate(boom, new Vector3(transform.position.x, transform.position.y, 0f), Quaternion.identity);
            themoney.sums += 1;
            destroyed = true;
            Destroy(gameObject);
        }
        if (other.gameObject.tag == "hinata")
        {
            Instantiate(boom, new Vector3(transform.position.x, transform.position.y, 0f), Quaternion.identity);
            themoney.sums += 1;
            destroyed = true;
            Destroy(gameObject);
        }
        if (other.gameObject.tag == "itachi")
        {
            Instantiate(boom, new Vector3(transform.position.x, transform.position.y, 0f), Quaternion.identity);
            themoney.sums += 1;
            destroyed = true;
            Destroy(gameObject);
        }
        if (other.gameObject.tag == "minato")
        {
            Instantiate(boom, new Vector3(transform.position.x, transform.position.y, 0f), Quaternion.identity);
            themoney.sums += 1;
            destroyed = true;
            Destroy(gameObject);
        }
          // These five tags are also checked in OnTriggerEnter2D.
          if (other.gameObject.tag == "chocho")
        {
            Instantiate(boom, new Vector3(transform.position.x, transform.position.y, 0f), Quaternion.identity);
            themoney.sums += 1;
            destroyed = true;
            Destroy(gameObject);
        }
          if (other.gameObject.tag == "mitsuki")
        {
            Instantiate(boom, new Vector3(transform.position.x, transform.position.y, 0f), Quaternion.identity);
            themoney.sums += 1;
            destroyed = true;
            Destroy(gameObject);
        }
        if (other.gameObject.tag == "stl")
        {
            Instantiate(boom, new Vector3(transform.position.x, transform.position.y, 0f), Quaternion.identity);
            themoney.sums += 1;
            destroyed = true;
            Destroy(gameObject);
        }
        if (other.gameObject.tag == "inojin")
        {
            Instantiate(boom, new Vector3(transform.position.x, transform.position.y, 0f), Quaternion.identity);
            themoney.sums += 1;
            destroyed = true;
            Destroy(gameObject);
        }
       
    }
     /// <summary>
     /// These tags may belong to trigger colliders that never raise OnCollisionEnter2D, so the
     /// reward is repeated here for them. An object that raises both events in one contact pays
     /// once, as destroyed stops the second.
     /// </summary>
     void OnTriggerEnter2D(Collider2D other)
    {
        if (destroyed) return;
       
        // Each match repeats the collision reward: boom, one point, then destroy.
        if (other.gameObject.tag == "hinata")
        {
            Instantiate(boom, new Vector3(transform.position.x, transform.position.y, 0f), Quaternion.identity);
            themoney.sums += 1;
            destroyed = true;
            Destroy(gameObject);
        }
        if (other.gameObject.tag == "chocho")
        {
            Instantiate(boom, new Vector3(transform.position.x, transform.position.y, 0f), Quaternion.identity);
            themoney.sums += 1;
            destroyed = true;
            Destroy(gameObject);
        }
          if (other.gameObject.tag == "mitsuki")
        {
            Instantiate(boom, new Vector3(transform.position.x, transform.position.y, 0f), Quaternion.identity);
            themoney.sums += 1;
            destroyed = true;
            Destroy(gameObject);
        }
        if (other.gameObject.tag == "stl")
        {
            Instantiate(boom, new Vector3(transform.position.x, transform.position.y, 0f), Quaternion.identity);
            themoney.sums += 1;
            destroyed = true;
            Destroy(gameObject);
        }
        if (other.gameObject.tag == "inojin")
        {
            Instantiate(boom, new Vector3(transform.position.x, transform.position.y, 0f), Quaternion.identity);
            themoney.sums += 1;
            destroyed = true;
            Destroy(gameObject);
        }

    }
}
