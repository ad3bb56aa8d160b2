using UnityEngine;

public class refillsub : MonoBehaviour
{
	public float attackRange;
	public int damage;
	private float lastAttackTime;
	public float attackDelay;
	public substitutionbar cup;
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		Appear ();
	}
	void Appear() 
	{
		// At most one 0.1 refill per frame. A frame longer than attackDelay does not make up the
		// refills it missed.
		if (Time.time > lastAttackTime + attackDelay) 
		{
			cup.playerSub += 0.1f;
			lastAttackTime = Time.time;
		}
	}
}
