/*
 * Slides the object along its local right axis at speed units per second, every frame.
 */
using UnityEngine;

public class moveright : MonoBehaviour
{
    //move right
    [SerializeField] private float speed;
     
    void Start()
    {
         
    }

    
    void Update()
    {
        
        MoveRight();
    }

    public void MoveRight()
    {
        transform.Translate(Vector2.right * speed * Time.deltaTime);
    }
}
