/*
 * Moves the attached object downward each frame, at a speed set in the Inspector.
 */
using UnityEngine;
using UnityEngine.UI;

public class meteorfalling : MonoBehaviour
{
    [SerializeField]
    private float speed;

    void Start()
    {
        
    }

    
    void Update()
    {
        MoveDown();
    }

    public void MoveDown()
    {
        // Scaling by deltaTime makes speed units per second; Translate defaults to local space, so
        // rotation tilts the path.
        transform.Translate(Vector2.down * speed * Time.deltaTime);
    }
}
