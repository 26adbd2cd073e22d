/*
 * An enemy that drops from above to a random height, then fires one projectile at level 1, or two
 * at higher levels, before removing itself. Every delay is divided by the scroll speed read at
 * Start, so faster play shortens the whole attack.
 */
using UnityEngine;
using System.Collections;

public class Goblin2Action : MonoBehaviour {
	public GameObject projectile;

	private float speed;
	
	private GameObject player;
	private Vector3 target;
	private int lv;
	private bool attack;
	private player main;
	void Start()
	{
		if(scoreDisplayer.score < 1000)
		{
			lv = 1;
		}
		else if(scoreDisplayer.score < 4000)
		{
			lv =2;
		}
		else lv= 3;
		main = GameObject.Find("player").GetComponent<player>();
		
		transform.position = new Vector3(Random.Range(-16,16),50);
		speed = -staticSpeed.scrollingSpeed.y;
		target = new Vector3(transform.position.x, Random.Range(25,35));
	}
	void Update () {
		if(!attack)
		{
			transform.position = Vector3.MoveTowards(transform.position, target, speed * Time.deltaTime*1.5f);
			// MoveTowards lands exactly on the target, so this equality is reached, and attack
			// keeps the coroutine from starting a second time.
			if(transform.position.y == target.y)
			{
				attack = true;
				StartCoroutine(attackPlayer());
			}
		}
		
		
		
	}
	IEnumerator attackPlayer()
	{

		// At speed 10, for example, the animation starts after 0.5 s and the shot follows 0.3 s
		// later.
		yield return new  WaitForSeconds(5F/speed);
		callAnimation();
		yield return new  WaitForSeconds(3F/speed);
		GameObject copy = Instantiate(projectile, new Vector3(transform.position.x-4, transform.position.y-4), transform.rotation) as GameObject;
		main.createSoundAttack(gameObject.name);
		Destroy(copy,40/speed);
		if(lv==1)
		{
			// The object is destroyed at 30/speed, just after the end effect at 29/speed.
			Destroy(this.gameObject, 30/speed);
			yield return new  WaitForSeconds(29F/speed);
			main.createEffectEnd(gameObject.name, transform.position);
			yield break;
		}
		else{
			yield return new  WaitForSeconds(10F/speed);
			callAnimation();
			yield return new  WaitForSeconds(3F/speed);
			GameObject copy1 = Instantiate(projectile, new Vector3(transform.position.x-4, transform.position.y-4), transform.rotation) as GameObject;
			main.createSoundAttack(gameObject.name);
			Destroy(copy1,40/speed);
			Destroy(this.gameObject, 30/speed);
			yield return new  WaitForSeconds(29F/speed);
			main.createEffectEnd(gameObject.name, transform.position);

		}
	}
	void callAnimation()
	{
		this.gameObject.GetComponent<SkeletonAnimation>().state.SetAnimation(1, "Aattack-Firemage", false);
	}

}
