using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Coin counter: shows the banked total plus coins earned this run, and saves it when health
/// reaches zero.
/// </summary>
public class altmoney : MonoBehaviour
{
    public Text morecash;
    public int sums;
    public int sum;
    public int mock;
    public health wee;

    // Start is called before the first frame update
    void Start()
    {
        sum = PlayerPrefs.GetInt("banks");
    }

    // Update is called once per frame
    void Update()
    {
        // The text is written before mock is recomputed, so the display lags one frame behind
        // sums.
        morecash.text = "" + mock;
        mock = (sum + sums);
        if (wee.playerHealth <= 0)
        {
            // Saves on every frame while health stays at or below zero until scene 3 loads, which
            // is harmless because the value is the same each time.
            PlayerPrefs.SetInt("banks", mock);
            Application.LoadLevel(3);
        }
    }
}
