/*
 * Keeps a pet's x in step with a target transform, moving toward it in timed bursts gated by a
 * countdown; reaching the target's exact x restarts that countdown. Touching enemy-tagged objects
 * while PetAttack is disabled asks the player to remove the pet, and touching coins hands them on
 * for collecting.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

public class petcontroller : MonoBehaviour
{
    public Transform targepos;
    public player main;
    float skipjumppet;
    public float timeskip;
    public float petspeed;


    // Use this for initialization
    void Start()
    {
        // The inspector value is scaled once here, so 2 becomes a 3 second wait before each burst.
        timeskip = timeskip*1.5f;
        skipjumppet = timeskip;
        transform.position = new Vector3(targepos.transform.position.x, transform.position.y, transform.position.z);
    }
    // Update is called once per frame
    void Update()
    {


        if (skipjumppet > 0)
        {
            skipjumppet -= Time.deltaTime;
        }
        if (skipjumppet < 0)
        {

            transform.position = Vector3.MoveTowards(transform.position, new Vector3(targepos.transform.position.x, transform.position.y, transform.position.z), petspeed*Time.deltaTime);
            // True only on the first frame below zero: 0.02 minus a 0.03 frame gives -0.01, and
            // -0.01 + 0.03 > 0; the extra subtraction below pushes it to -0.04, so the test fails
            // on the next frame.
            if (skipjumppet < 0 && (skipjumppet + Time.deltaTime) > 0)
            {
                if(player.calljump==true){
				    targepos.GetComponent<player>().createEffectPetJump(getpet(gameObject.name));
			    }
                skipjumppet -= Time.deltaTime;
            }

        }
        if (skipjumppet == 0)
        {
            skipjumppet = timeskip;
        }

        // Exact equality; setting zero here makes the next frame reload timeskip through the zero
        // check above.
        if (transform.position.x == targepos.transform.position.x)
        {
            skipjumppet = 0;	
        }

		if(player.positionPlayer.x < -14 & transform.position.x < -14){
			transform.position = Vector3.MoveTowards(transform.position, new Vector3(targepos.transform.position.x, transform.position.y, transform.position.z), Time.deltaTime*petspeed/10);
		}
    }

    void OnTriggerEnter(Collider c)
    {
        if (!gameObject.GetComponent<PetAttack>().enabled)
        {
            if (c.tag == "enemy1" || c.tag == "enemy2")
            {
                main.removePet(getpet(gameObject.name));
            }
        }

        if (c.tag == "coins")
        {
            main.addcoin(c);
        }

    }
	/// <summary>
	/// Maps pet1 to pet10 onto indexes 0 to 9; any other name also yields 0.
	/// </summary>
	int getpet(string name){
		switch(name){
			case "pet1":
				return 0;
			case "pet2":
				return 1;
			case "pet3":
				return 2;
			case "pet4":
				return 3;
			case "pet5":
				return 4;
			case "pet6":
				return 5;
			case "pet7":
				return 6;
			case "pet8":
				return 7;
			case "pet9":
				return 8;
			case "pet10":
				return 9;
			default :
				return 0;	
		}
	}
}
