using UnityEngine;

/// <summary>
/// Passes enemies entering the hero's sight trigger to the player.
/// </summary>
public class Sight : MonoBehaviour {
	public player main;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter (Collider c)
	{
		// Tags are matched with Contains, and enemy1 is tested first, so a tag containing both
		// names is handled as enemy1.
		if (c.tag.Contains("enemy1"))
		{
			main.CheckAttackEnemy1(c.gameObject);
		}
		else if(c.tag.Contains("enemy2"))
		{
			main.CheckAttackEnemy2(c.gameObject);
		}
		else if(c.tag.Contains("coins"))
		{
		}
	}
}
