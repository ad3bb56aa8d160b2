using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Fires the ability once, 1 second after spawning, at the offset (xpos, ypos); it does not repeat.
/// </summary>
public class enemyjustu : MonoBehaviour
{
    public float xpos;
    public float ypos;
    public GameObject ability;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(fire());
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    IEnumerator fire()
    {
        
            // No loop surrounds this, so only one instance is ever created per object.
            yield return new WaitForSeconds(1f);
            Instantiate(ability, new Vector3(transform.position.x + xpos, transform.position.y+ypos, 0), Quaternion.identity);
        
    }
}
