/*
 * Spends half of the substitutionbar value to spawn a left or right prefab 3 units beside this
 * object, at its height.
 */
using UnityEngine;

public class substitution : MonoBehaviour
{
    public GameObject left;
    public GameObject right;
    public substitutionbar bars;
    
     
   
    void Start()
    {
      
    }
  
    void Update()
    {
        
    }

    
    public void Leftactive()
    {
        // The test is strict, so a full bar of 1 allows one use: 1 drops to 0.5, which is not
        // above 0.5.
        if (bars.playerSub > 0.5f)
        {
            bars.playerSub -= 0.5f;
            Instantiate(left, new Vector3(transform.position.x - 3, transform.position.y, 0), Quaternion.identity);
        }

    }
    public void Rightactive()
    {
        if (bars.playerSub > 0.5f)
        {
            bars.playerSub -= 0.5f;
            Instantiate(right, new Vector3(transform.position.x + 3, transform.position.y, 0), Quaternion.identity);
        }

    }

}
