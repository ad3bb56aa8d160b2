using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Shared mana bar; playerMana drives the Image fill, where 1 means full.
/// </summary>
public class chakra : MonoBehaviour
{
    private Image content;
    public float playerMana;
    public float maxMana;

    // Start is called before the first frame update
    void Start()
    {
        content = GetComponent<Image>();
        // Reset on Start, so mana is not kept between scene loads.
        playerMana = 1f;
        maxMana = 1f;
    }

    // Update is called once per frame
    void Update()
    {
        // Fill is set before clamping, so a value above 1 shows as full for a single frame and is
        // then clamped. Negative values are never clamped.
        content.fillAmount = playerMana;
        if (playerMana > 1)
        {
            playerMana = maxMana;
        }
    }
}
