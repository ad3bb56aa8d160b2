/*
 * Moves an attacker right every frame and resolves its first contact: touching the player costs
 * 0.2 health, while touching any of ten hero tags adds one to the sums counter on the scene's
 * altmoney component, which adds it to the saved bank total it shows. Either way it spawns the
 * boom prefab where it is and destroys itself. altmoney is looked up once in Start, so one must
 * exist in the scene before any hero contact.
 */
using UnityEngine;

public class runright : MonoBehaviour
{
    [SerializeField]
    private float speed;
    public health yummy;
    public chakra drink;
    public GameObject boom;
    private altmoney themoney;
    private bool destroyed;
    // Start is called before the first frame update
    void Start()
    {
        // Cached once; every award goes to this one altmoney, whose Update shows its loaded sum
        // plus sums.
        themoney = FindObjectOfType<altmoney>();
    }

    // Update is called once per frame
    void Update()
    {
        MoveRight();
    }
    public void MoveRight()
    {
        transform.Translate(Vector2.right * speed * Time.deltaTime);
    }
    void OnCollisionEnter2D(Collision2D other)
    {
        // Destroy waits until the end of the frame; a second contact before then does nothing.
        if (destroyed) return;
        if (other.gameObject.tag == "Player")
        {
            // Only the player contact lowers health, and it awards nothing.
            yummy.playerHealth -= 0.2f;
            // The boom is spawned before Destroy so it remains at this object's last position
            // after it is removed.
            Instantiate(boom, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity);
            destroyed = true;
            Destroy(gameObject);
        }
        if (other.gameObject.tag == "boruto")
        {
            Instantiate(boom, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity);

            // Example: with 5 loaded from the banks key, three hero kills bring sums to 3 and
            // altmoney shows 8, which it saves back when its health reaches zero.
            themoney.sums += 1;
            
            // Marked destroyed with the award so that one attacker cannot pay out twice.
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
        // Last of the hero tags; any other tag, such as susano or madara, leaves the attacker
        // moving on with no boom and no award.
        if (other.gameObject.tag == "inojin")
        {
            Instantiate(boom, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity);

            themoney.sums += 1;
            destroyed = true;
            Destroy(gameObject);

        }
    }

}
