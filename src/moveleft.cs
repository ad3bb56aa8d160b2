/*
 * Slides the object along its local left axis at speed units per second, every frame.
 */
using UnityEngine;

public class moveleft : MonoBehaviour
{
    //move left
    [SerializeField] private float speed;
     
    void Start()
    {
         
    }

    
    void Update()
    {
        
        MoveLeft();
    }

    public void MoveLeft()
    {
        transform.Translate(Vector2.left * speed * Time.deltaTime);
    }
}
