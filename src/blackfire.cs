/*
 * Moves a projectile left every frame and removes it on its first contact with the player or any
 * of twelve other tagged characters; it changes no health itself.
 */
using UnityEngine;

public class blackfire : MonoBehaviour
{
    [SerializeField]
    private float speed;
    public health yummyyy;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        MoveLeft();
    }
    public void MoveLeft()
    {
        // Translate works in the object's local space and is scaled by frame time, so speed is in
        // units per second and a rotated object moves along its own left axis.
        transform.Translate(Vector2.left * speed * Time.deltaTime);
    }
    /// <summary>
    /// Contacts with any tag not listed leave the projectile in place and moving; since a tag has
    /// one value, at most one Destroy runs per contact.
    /// </summary>
    void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            Destroy(gameObject);
        }
        if (other.gameObject.tag == "boruto")
        {
            Destroy(gameObject);
        }
        if (other.gameObject.tag == "susano")
        {
            Destroy(gameObject);
        }
        if (other.gameObject.tag == "madara")
        {
            Destroy(gameObject);
        }
        if (other.gameObject.tag == "sasuke")
        {
            Destroy(gameObject);
        }
        if (other.gameObject.tag == "sai")
        {
            Destroy(gameObject);
        }
        if (other.gameObject.tag == "shishu")
        {
            Destroy(gameObject);
        }
        if (other.gameObject.tag == "itachi")
        {
            Destroy(gameObject);
        }
        if (other.gameObject.tag == "minato")
        {
            Destroy(gameObject);
        }
        if (other.gameObject.tag == "chocho")
        {
            Destroy(gameObject);
        }
        if (other.gameObject.tag == "mitsuki")
        {
            Destroy(gameObject);
        }
        if (other.gameObject.tag == "stl")
        {
            Destroy(gameObject);
        }
        if (other.gameObject.tag == "inojin")
        {
            Destroy(gameObject);
        }
    }
}
