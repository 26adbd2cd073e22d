/*
 * Resolves hits from a slash collider whose parent carries the player component. Enemy2-tagged
 * objects and Ninja objects inside the x range are destroyed with an effect, and pets are
 * destroyed and handed to the player by number.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

public class slashbullet : MonoBehaviour
{
    CapsuleCollider character_slash;
    int char_index;
	int slashpetn;
    // Use this for initialization
    void Start()
    {
       refresh();
    }
    public void refresh()
    {
    }
    // Update is called once per frame
    void Update()
    {
        if(Buyhero.playgame){
        	Debug.Log("refrest slash!");
			refresh();
		}
    }

    void OnTriggerEnter(Collider c)
    {
		if(c.gameObject.tag=="enemy2"){
			Destroy(c.gameObject);
			gameObject.transform.parent.gameObject.GetComponent<player>().createEffectContact(c.gameObject.name,c.transform.position);
		}else if(
			(c.gameObject.name.Contains("Ninja")
			&& c.transform.position.x<19f
			&& c.transform.position.x>-17f)){
			Destroy(c.gameObject);
			gameObject.transform.parent.gameObject.GetComponent<player>().createEffectEnemyDie(c.name,c.transform.position);
		}else if(c.gameObject.tag=="pet"){
			// The checks run in order, so the last match wins; a name matching none keeps the
			// previous slashpetn.
			if(c.gameObject.name.Contains("pet1")){
				slashpetn = 1;
			}
			if(c.gameObject.name.Contains("pet2")){
				slashpetn = 2;
			}
			if(c.gameObject.name.Contains("pet3")){
				slashpetn = 3;
			}
			if(c.gameObject.name.Contains("pet4")){
				PlayerPrefs.SetInt ("pet4", 1);
				slashpetn = 4;
			}
			if(c.gameObject.name.Contains("pet5")){
				slashpetn = 5;
			}
			if(c.gameObject.name.Contains("pet6")){
				slashpetn = 6;
			}
			// Destroy takes effect at the end of the frame, so the position read below is still
			// valid.
			Destroy(c.gameObject);
			gameObject.transform.parent.gameObject.GetComponent<player>().addPet(slashpetn);
			gameObject.transform.parent.gameObject.GetComponent<player>().createEffectContact(6,c.transform.position);
		}
    }
}
