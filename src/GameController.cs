/*
 * Drives a vertical-scrolling run: it sets difficulty from the saved elo, spawns enemies on a
 * timer that shrinks with score and, on a one-second repeat, rolls for coins, diamonds and pets.
 * On a first run, a tutorial state machine in Update holds back that spawning. It walks the player
 * through jump, attack and pet steps using tutorialStep, createcreep and congratimetips, and then
 * starts the normal spawning.
 */
using UnityEngine;
using System.Collections;
 
public class GameController : MonoBehaviour {

	public GameObject[] objects;
	private float bestScore;
	public static bool contratulation;
	public GameObject[] xu;
	public GameObject diamonds;
	/// <summary>
	/// Seconds left until the next enemy; at its starting value of 0 Update neither counts down nor
	/// spawns, which keeps enemies away during the tutorial.
	/// </summary>
	float timeenemy;
	public float repeatTime = 3;
	/// <summary>
	/// Counts down once per createItem call; a coin drop needs it at zero or below and resets it to
	/// coolDown.
	/// </summary>
	float coolDown_coin = 3;
	float coolDown = 3;
	public GameObject[] pet;
	public static int countEnemy;
	GameObject main;
	public static bool IsStartTutorial;

	public UnityEngine.UI.Text tipmes;
	/// <summary>
	/// 0 is jump up, 1 jump down, 2 attack and 3 pet; it advances only at the end of tutorstep.
	/// </summary>
	int tutorialStep = 0;
	/// <summary>
	/// Holds keysu from before the boost tutorial: a value of 250 makes the power tip appear once
	/// player.su reaches 350.
	/// </summary>
	int startcointopow;
	/// <summary>
	/// True while tutorstep runs, which stops Update from reissuing the current step's tip, spawn
	/// or tap handling.
	/// </summary>
	bool congratimetips;
	bool blockback;
	private int tutorialPetStep = 0;
	private int createcreep;

	void Awake()
	{
		if(!PlayerPrefs.HasKey("tutorialboost"))
		{
			startcointopow = PlayerPrefs.GetInt("keysu");
		}
	}

	void Start () {

		if(PlayerPrefs.HasKey("tutorial"))
		{
			IsStartTutorial = false;
		}
		else{
			IsStartTutorial = true;
		}

		countEnemy = 0;

		contratulation = false;
		foreach (GameObject obj in objects) {
			GameObject copy = Instantiate(obj) as GameObject;
			Destroy(copy);
		}
		setting();
		staticSpeed.scrollingSpeed = new Vector3(0, -config.speedY, 0);
		if(!IsStartTutorial)
		{
			InvokeRepeating("createItem",4, 1);
			timeenemy = 1F/config.maxenemy;
		}
	}
	IEnumerator tutorstep()
	{
        if (tutorialStep == 0)
        {
            tipmes.text = "GREAT!";
        }
        else if(tutorialStep == 1 && createcreep == 2 && !player.isLeft)
        {
            tipmes.text = "WELL DONE!";
        }
		else
		{
			yield return new WaitForSeconds(1f);
			tipmes.text = "PERFECT!";
		}
			
			yield return new WaitForSeconds(1f);
            if (tutorialStep == 1)
            {
                tipmes.text = "TAP TO ATTACK!";
                yield return new WaitForSeconds(2f);
            }
            else
            {
                yield return new WaitForSeconds(1f);
            }
			tipmes.text = string.Empty;
            tutorialStep++;
			congratimetips = false;
	}
    IEnumerator createtutorialpet()
    {
        // Nothing in this loop changes tutorialPetStep, so it keeps spawning a pet every 4 seconds
        // until Update sets it, which happens once "pet4" exists.
        while (tutorialPetStep < 1)
        {
            Debug.Log("curren i: " + tutorialPetStep);
			// With tutorialPetStep at 0 this always uses pet[2].
			Instantiate(pet[tutorialPetStep + 2], new Vector3(Random.Range(-10, 10), 50), Quaternion.identity);
            yield return new WaitForSeconds(4f);
        }
    }
	void Update () {
		if(!PlayerPrefs.HasKey("tutorialboost") && player.su >= startcointopow + 100)
		{
			tipmes.fontSize= 28;
			tipmes.text = "DOUBLE TAP TO USE POWER";
			PlayerPrefs.SetInt("tutorialboost", 1);
		}
		if(Time.timeScale == 3)
		{
			tipmes.text = string.Empty;
		}
		// tutorialPetStep goes 0 to 1 once "pet4" is saved, then 1 to 2 on the next frame, which
		// ends the tutorial; it stays at 2 afterwards.
		if(IsStartTutorial && Time.timeScale != 0)
		{
			if (PlayerPrefs.HasKey("pet4") && tutorialPetStep == 0) {
                        tutorialPetStep++;
			}
			else if(tutorialPetStep == 1)
			{
                PlayerPrefs.SetInt("tutorial",0);
				IsStartTutorial = false;
				InvokeRepeating("createItem",4, 1);
				timeenemy = 1F/config.maxenemy;
                tutorialPetStep = 2;
                Debug.Log("end tutorial!");
			}
            
		}
		if(IsStartTutorial && Time.timeScale != 0)
		{
			// Going back to position 16 before the downward jump returns the tutorial to step 0
			// and lets its creep spawn again.
			if(player.posplay == 16 && tutorialStep == 1&& !blockback)
			{
                tutorialStep = 0;
                createcreep = 0;
			}
			if(tutorialStep == 0 && !congratimetips)
			{
				if(createcreep == 0)
                {
					createcreep =1;
                    // Integer Random.Range excludes the upper bound, so this picks objects 22 to
                    // 24; createcreep makes each step spawn only once.
                    Instantiate(objects[Random.Range(22,25)]);
                }
                tipmes.text = "TAP TO JUMP UP";
			}
			else if(tutorialStep == 1 && !congratimetips && player.posplay <= -15)
			{
				blockback = true;
				tipmes.text = "TAP TO JUMP DOWN";
				if(createcreep == 1)
                {
					createcreep = 2;
                    Instantiate(objects[Random.Range(25,28)]);
                }

			}
			else if(tutorialStep == 2 && !congratimetips)
			{
				if(createcreep == 2)
                {
					createcreep =3;
                    Instantiate(objects[Random.Range(31,35)]);
                }
			}
			else if(tutorialStep == 3 && !congratimetips)
			{
                if (!congratimetips && tipmes.text != string.Empty)
                {
                    tipmes.text = string.Empty;
                }
                if (createcreep == 3)
                {
					createcreep = 4;
                   StartCoroutine(createtutorialpet());
                }
			}
			if(Input.GetKeyDown(KeyCode.Mouse0))
			{
				if(player.posplay == 16 && tutorialStep == 0)
				{
					congratimetips = true;
					StartCoroutine(tutorstep());
				}
				else if(player.posplay <= -15 && tutorialStep == 1 && createcreep == 2)
				{
					congratimetips = true;
					StartCoroutine(tutorstep());
				}
				else if(tutorialStep == 2 && createcreep == 3)
				{
					congratimetips = true;
					StartCoroutine(tutorstep());
				}
				
			}
			
		}
		if (timeenemy > 0)
			timeenemy -= Time.deltaTime;
		if (timeenemy < 0)
			createNew();
	}
	void createItem()
	{
		coolDown_coin--;
		// k is a float in [0, 60): below 10 may drop a diamond, 10 to 20 a coin, 20 to 30 a pet,
		// and the upper half drops nothing.
		float k = Random.Range(0,60);
		if(k <10){
			if(Random.Range(0,100) < 5)
			{
				Instantiate(diamonds, new Vector3(Random.Range(-10,10),50, 0), Quaternion.identity);
			}
		}
		else if(k<20 && coolDown_coin <=0)
		{
			// An integer from 0 to 99 is always under 100, so this drop depends only on k and the
			// cooldown.
			if(Random.Range(0,100) < 100)
			{
				Instantiate(xu[Random.Range(0,xu.Length)]);
				coolDown_coin =coolDown;
			}
		}
		else if(k<30)
		{
			if(Random.Range(0,100) < 20)
			{ 
				
				createPet();
			}
		}
	}
	void createPet()
	{
		// Picks pet 2 to 6 and retries with a fresh pick until it draws one saved under "pet" plus
		// that number.
		int l = Random.Range(2, 7);
		if(PlayerPrefs.HasKey("pet"+l))
		{
			Instantiate(pet[l-2], new Vector3(Random.Range(-10,10),50), Quaternion.identity);
		}
		else 
			createPet();
	}
	void setting()
	{

		if(PlayerPrefs.GetInt("elo") < 5000)
		{
			config.elo1();
		}
		else if(PlayerPrefs.GetInt("elo") < 20000)
		{
			config.elo2();
		}else
			config.elo3();
	}
	void createNew()
	{
		countEnemy ++;
		if(Time.timeScale == 1)
		{
			// At time scale 1 the fall speed is speedY plus score/1000 times accel, so it grows
			// with score; any faster time scale fixes it at 30.
			staticSpeed.scrollingSpeed = new Vector3(0, -config.speedY - scoreDisplayer.score/1000*config.accel, 0);
		}
		else if (Time.timeScale > 1)
		{
			
			staticSpeed.scrollingSpeed = new Vector3(0, -30, 0);
		}
		// The gap is the inverse of an enemy rate that grows with score, held at no less than
		// 1/maxenemy: a rate of 4 with maxenemy 2 gives 0.25, which is raised to 0.5.
		timeenemy = 1F/(config.enemypersecond + scoreDisplayer.score/1000*config.acelenemy);
		if(timeenemy <1F/config.maxenemy)
		{
			timeenemy = 1F/config.maxenemy;
		}
		// Speed and timer are reset before this check, so after death the timer keeps cycling
		// without spawning.
		if(player.health <= 0)
		return;
		// The pool widens with score, from objects 0 to 34, to 0 to 38 from 1000, to 0 to 44 from
		// 4000, so the array needs at least 45 entries.
		if(scoreDisplayer.score <1000)
		{
			Instantiate(objects[(Random.Range(0,35))]);
		}
		else if(scoreDisplayer.score >= 1000 && scoreDisplayer.score < 4000)
		{
			Instantiate(objects[(Random.Range(0,39))]);
		}
		else {
			Instantiate(objects[(Random.Range(0,45))]);
		}
	}
}
