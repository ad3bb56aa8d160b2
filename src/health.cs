using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Drives a filled Image from a health value in the range 0 to 1.
/// </summary>
public class health : MonoBehaviour {
	
	private Image content;
	public float playerHealth;
	public float maxHealth;
    
	// Use this for initialization
	void Start () {
		content = GetComponent<Image> ();
		// Start sets both values to 1, which overrides anything set in the Inspector.
		playerHealth = 1.00f;
		maxHealth = 1.00f;
	}
	
	// Update is called once per frame
	void Update () {
		// Unity clamps fillAmount to 0..1, so health below 0 just shows an empty bar.
		content.fillAmount = playerHealth;
		// Only overflow is pulled back, down to maxHealth. Health that drops below 0 keeps
		// falling.
		if (playerHealth > 1) {
			playerHealth = maxHealth;
		}
	}
}
