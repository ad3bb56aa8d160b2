using UnityEngine;

/// <summary>
/// Right-moving hazard that takes 0.2 health on touching the Player tag.
/// </summary>
public class lighteningline : MonoBehaviour
{

    [SerializeField]
    private float speed;
    public health yummyy;
    // Start is called before the first frame update
    void Start()
    {
        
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
        // It is not destroyed on hit, so every new contact deals damage again.
        if (other.gameObject.tag == "Player")
        {
            yummyy.playerHealth -= 0.2f;
        }
       
    }
}
