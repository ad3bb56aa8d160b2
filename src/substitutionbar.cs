/*
 * Shows playerSub as the fill of this object's Image each frame and resets it to maxSub whenever
 * it goes above 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class substitutionbar : MonoBehaviour
{
    private Image content;
    public float playerSub;
    public float maxSub;
     
    void Start()
    {
        content = GetComponent<Image>();
        playerSub = 1;
        maxSub = 1;
    }

    void Update()
    {
        content.fillAmount = playerSub;
        if (playerSub > 1f)
            {
                playerSub = maxSub;
            }
        
    }

   
}
