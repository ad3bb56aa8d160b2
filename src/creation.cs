using UnityEngine;

/// <summary>
/// Spawner: creates person at a fixed offset from this object every attackDelay seconds.
/// </summary>
public class creation : MonoBehaviour
{
    public float attackRange;
    public int damage;
    float lastAttackTime;
    public float attackDelay;
    public GameObject person;
    public float xposs;
    public float yposs;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

        Appear();


    }
    void Appear()
    {

        // lastAttackTime starts at 0, so the first spawn happens once Time.time passes
        // attackDelay. An attackDelay of 0 spawns one object every frame.
        if (Time.time > lastAttackTime + attackDelay)
        {
            // The offset is relative to the current position, for example a spawner at (5,0) with
            // xposs=2 spawns at (7,yposs).
            Instantiate(person, new Vector3(transform.position.x + xposs, transform.position.y + yposs, 0), Quaternion.identity);
            lastAttackTime = Time.time;
        }

    }
}
