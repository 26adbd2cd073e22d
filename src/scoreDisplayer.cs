/*
 * Accumulates and shows the run score, reports achievements at score thresholds, and fades a value
 * in and out with the shop state. Reading player.health and player.enableshop ties this script to
 * the player's static state.
 */
using UnityEngine;

public class scoreDisplayer : MonoBehaviour {
	public static bool inthealth=true;
	public TextMesh myText;
	private bool isstartscore=false;
	public static float  score=0;
	public float incrementSpeed;
	private float alphaCount=0;
	static System.Action<bool> ki;
	// Use this for initialization
	void Start () {
		// score is static, so it is reset here; otherwise a previous scene's value would carry
		// over.
		score=0;
		myText=GetComponent<TextMesh>();
		// Score growth starts 2 s after Start.
		Invoke("startscore",2);

		// A saved score replaces the reset value only when "isloadsavescore" is 1.
		if(PlayerPrefs.HasKey("isloadsavescore") && PlayerPrefs.GetInt("isloadsavescore")==1){
			Debug.Log("save called!");
			score=PlayerPrefs.GetFloat("savescore");
			myText.text = "" + Mathf.Round(score);
		}

	}
	
	void startscore () {
		isstartscore=true;
	}
	void Update () {
		// Social reporting is skipped in the editor. Because the tiers form an else-if chain, at
		// most one report is attempted per frame, and a tier is tried again every frame until its
		// callback reports success.
		if(!Application.isEditor){
			if(PlayerPrefs.HasKey("tutorial") && !PlayerPrefs.HasKey("unlocktutorial")){
				Social.ReportProgress("ACHIEVEMENT_ID_TUTORIAL", 100.0f, (bool success) => {
					// handle success or failure
					if(success){
						PlayerPrefs.SetInt("unlocktutorial",1);
					}
				});
			}
			else if(!PlayerPrefs.HasKey("unlock2k") && score>=2000)
			{
				// On success 200 is added to the balance as it stands then, and the unlock flag stops
				// the tier from paying again.
				Social.ReportProgress("ACHIEVEMENT_ID_2K", 100.0f, (bool success) => {
					// handle success or failure
					if(success){
						PlayerPrefs.SetInt("unlock2k",1);
						PlayerPrefs.SetInt("keysu",PlayerPrefs.GetInt("keysu")+200);
					}
				});
			}
			else if(!PlayerPrefs.HasKey("unlock4k") && score>=4000)
			{
				// A tier is reached only after every earlier branch is settled. For example, at
				// score 4500 with nothing unlocked, the 2k tier is reported first, and the 4k tier
				// is tried only once "unlock2k" exists. A pending tutorial achievement holds back
				// every score tier.
				Social.ReportProgress("ACHIEVEMENT_ID_4K", 100.0f, (bool success) => {
					// handle success or failure
					if(success){
						PlayerPrefs.SetInt("unlock4k",1);
						PlayerPrefs.SetInt("keysu",PlayerPrefs.GetInt("keysu")+400);
					}
				});
			}
			else if(!PlayerPrefs.HasKey("unlock6k") && score>=6000)
			{
				Social.ReportProgress("ACHIEVEMENT_ID_6K", 100.0f, (bool success) => {
					// handle success or failure
					if(success){
						PlayerPrefs.SetInt("unlock6k",1);
						PlayerPrefs.SetInt("keysu",PlayerPrefs.GetInt("keysu")+600);
					}
				});
			}
			else if(!PlayerPrefs.HasKey("unlock8k") && score>=8000)
			{
				Social.ReportProgress("ACHIEVEMENT_ID_8K", 100.0f, (bool success) => {
					// handle success or failure
					if(success){
						PlayerPrefs.SetInt("unlock8k",1);
						PlayerPrefs.SetInt("keysu",PlayerPrefs.GetInt("keysu")+800);
					}
				});
			}
			else if(!PlayerPrefs.HasKey("unlock10k") && score>=10000)
			{
				Social.ReportProgress("ACHIEVEMENT_ID_10K", 100.0f, (bool success) => {
					// handle success or failure
					if(success){
						PlayerPrefs.SetInt("unlock10k",1);
						PlayerPrefs.SetInt("keysu",PlayerPrefs.GetInt("keysu")+1000);
					}
				});
			}
			else if(!PlayerPrefs.HasKey("unlock15k") && score>=15000)
			{
				// The reward added on success is always a tenth of the threshold: 2000 → 200, up
				// to 15000 → 1500.
				Social.ReportProgress("ACHIEVEMENT_ID_15K", 100.0f, (bool success) => {
					// handle success or failure
					if(success){
						PlayerPrefs.SetInt("unlock15k",1);
						PlayerPrefs.SetInt("keysu",PlayerPrefs.GetInt("keysu")+1500);
					}
				});
			}


		}
		// Moves by 0.03 per frame, not per second, between about 0.1 with the shop open and about
		// 1 with it closed.
		if(player.enableshop){
			if(alphaCount>0.1f){
				alphaCount-=0.03f;
			}
		}
		else{
			if(alphaCount<1){
				alphaCount+=0.03f;
			}
		}
		// Negative health freezes the score, and this check comes after the fade so the fade keeps
		// running.
		if(player.health<0){
			return ;
		}
		if(isstartscore  && inthealth){
			// Growth scales with health. For example, incrementSpeed 10, health 2 and a 0.02 s
			// frame add 0.4.
			score+=incrementSpeed*Time.deltaTime*player.health;
			myText.text = "" + Mathf.Round(score);
		}
	}
}
