using UnityEngine;

public class refillchakra : MonoBehaviour
{
	public float attackRange;
	public int damage;
	private float lastAttackTime;
	public float attackDelay;
	public chakra cup;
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
		// lastAttackTime starts at 0. With attackDelay 2, chakra rises by 0.1 about every 2 s,
		// with no upper limit here.
		if (Time.time > lastAttackTime + attackDelay) 
		{
			cup.playerMana += 0.1f;
			lastAttackTime = Time.time;
		}
	}
}
