using UnityEngine;

/// <summary>
/// Moves the object left at speed units per second for as long as it exists.
/// </summary>
public class leftmovement : MonoBehaviour
{
    [SerializeField]
    private float speed;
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
        transform.Translate(Vector2.left * speed * Time.deltaTime);
    }
}
