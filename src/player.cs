using UnityEngine;

/// <summary>
/// The hero: a tap jumps it to the other wall; enemies and their shots cost health; it collects
/// coins and gems, shoots the enemies in its sight and keeps the pets it catches.
/// </summary>
public class player : MonoBehaviour {
	public static Vector3 positionPlayer;
	// Its x: 16 on the right wall, -16 on the left.
	public static float posplay;
	public static bool isLeft;
	public static int health = 3;
	public static int su;
	public static Animation myAnimation;
	public static bool calljump;
	public static bool enableshop;
	public static bool iscloseshop;
	public static bool blocksaveme;
	public static bool pause;

	public float jumpspeed = 60;
	public GameObject ProjectSP;
	public GameObject Supportset;
	// The scene's follower pets "pet1" to "pet6", switched off until caught.
	public GameObject[] pets;
	// Indexed by the effect number of createEffectContact.
	public GameObject[] effectContact;
	public GameObject effectEnemyContact;
	public GameObject effectEnemyDie;
	public GameObject effectStart;
	public GameObject effectEnd;
	public SoundController sound;

	void Start () {
		health = 3;
		isLeft = false;
		calljump = false;
		su = PlayerPrefs.GetInt("keysu");
		myAnimation = GetComponent<Animation>();
		myAnimation.Play();
		positionPlayer = transform.position;
		posplay = positionPlayer.x;
	}

	void Update () {
		// Read before this frame's move, so the frame of a tap still sees the wall it leaves.
		positionPlayer = transform.position;
		posplay = positionPlayer.x;
		if(health > 0 && (Input.GetKeyDown(KeyCode.Mouse0) || Input.GetKeyDown(KeyCode.Space)))
		{
			isLeft = !isLeft;
			calljump = true;
			sound.createSoundPlayerJump();
			GetComponent<spineboy>().ChangeSkinAttack();
		}
		Vector3 wall = new Vector3(isLeft ? -16 : 16, transform.position.y, transform.position.z);
		transform.position = Vector3.MoveTowards(transform.position, wall, jumpspeed * Time.deltaTime);
		if(calljump && transform.position == wall)
		{
			calljump = false;
			spineboy.playerjump = false;
		}
	}

	void OnTriggerEnter (Collider c) {
		// Enemies are tagged enemy1 or enemy2 and their shots enemy.
		if(c.tag.Contains("enemy") && health > 0)
		{
			health--;
			if(health <= 0)
			{
				sound.createSoundPlayerDie();
				myAnimation.Stop();
				PlayerPrefs.SetInt("countdie", PlayerPrefs.GetInt("countdie") + 1);
			}
		}
		else if(c.tag == "coins")
		{
			addcoin(c);
		}
		else if(c.tag == "diamond")
		{
			PlayerPrefs.SetInt("keydiamond", PlayerPrefs.GetInt("keydiamond") + 1);
			Destroy(c.gameObject);
		}
	}

	public void addcoin (Collider c) {
		// Read from the save, so coins paid elsewhere in the run are kept.
		su = PlayerPrefs.GetInt("keysu") + 1;
		PlayerPrefs.SetInt("keysu", su);
		Destroy(c.gameObject);
	}

	public void CheckAttackEnemy1 (GameObject enemy) {
		shoot(enemy, ProjectSP);
	}

	public void CheckAttackEnemy2 (GameObject enemy) {
		shoot(enemy, Supportset);
	}

	void shoot (GameObject enemy, GameObject shot) {
		// A marked enemy already has a shot on its way.
		if(enemy.GetComponent<target>() != null)
			return;
		enemy.AddComponent<target>();
		GameObject copy = Instantiate(shot, transform.position, Quaternion.identity) as GameObject;
		copy.GetComponent<AttackEnemy>().target = enemy.transform;
	}

	/// <summary>
	/// Pet n (1 to 6) joins the hero with its skin.
	/// </summary>
	public void addPet (int n) {
		pets[n - 1].SetActive(true);
		pets[n - 1].GetComponent<ChangeSkinPet>().ChangeSkinName(n - 1);
	}

	public void removePet (int i) {
		pets[i].SetActive(false);
	}

	public void createEffectContact (int eff, Vector3 position) {
		effect(effectContact[eff], position);
		sound.createSoundContact(eff);
	}

	public void createEffectContact (string enemyName, Vector3 position) {
		effect(effectEnemyContact, position);
	}

	public void createEffectEnemyDie (string enemyName, Vector3 position) {
		effect(effectEnemyDie, position);
		sound.createSoundEnemyDie(enemyName);
	}

	public void createEffectStart (string enemyName, Vector3 position) {
		effect(effectStart, position);
	}

	public void createEffectEnd (string enemyName, Vector3 position) {
		effect(effectEnd, position);
	}

	public void createSoundStart (string enemyName) {
		sound.createSoundStart(enemyName);
	}

	public void createSoundAttack (string enemyName) {
		sound.createSoundAttack(enemyName);
	}

	public void createEffectPetJump (int npet) {
		sound.createEffectPetJump(npet);
	}

	void effect (GameObject prefab, Vector3 position) {
		// An effect shows for a moment where it happened.
		Destroy(Instantiate(prefab, position, Quaternion.identity), 1);
	}
}
