/*
 * UI handlers for the gem-shop prompt: opening the shop, declining, and the yes/no buttons inside
 * the shop. Each handler records its choice in static flags or PlayerPrefs for other code to read.
 */
using UnityEngine;

public class askbuygem : MonoBehaviour {
	public GameObject maincam_obj;
	public GameObject[] shop_obj;
	public GoogleAnalyticsV3 googleAnalytics ;
	public AudioClip buttonitem2;
	public GameObject bgmusic;
	public static bool iscallshopyes=false;
	public static bool iscallshopno;
	public static bool gotonexttab;
	public static bool closedtab;
	public void clickyesshop(){
		iscallshopyes=true;
		Debug.Log("click yesn");
		
		PlayerPrefs.SetInt("hidecanvas",1);
		// The stored "addbtn" value records which object opened the shop: 3 for the object named
		// "Ui_btncontroller", 2 for any other.
		if(gameObject.name == "Ui_btncontroller"){
			PlayerPrefs.SetInt("addbtn",3);
		}
		else{
			PlayerPrefs.SetInt("addbtn",2);
		}
		
		// Shows the shop objects and turns off background music and the main camera. It also sets
		// the player's static shop flags.
		shop_obj[0].SetActive(true);
		shop_obj[1].SetActive(true);
		bgmusic.SetActive(false);
		player.enableshop=true;
		player.iscloseshop=false;
		maincam_obj.SetActive(false);
		if(PlayerPrefs.GetInt("isturnOnSound") != 0){
			// Played at a fixed world point at full volume, gated by the same sound preference as
			// SoundController.
			AudioSource.PlayClipAtPoint(buttonitem2,new Vector3(0,0,-30),1);
		}
	}
	
	public void Clicknoshop(){
		iscallshopno=true;
	}
	public void ClickYesOnshop(){
		// Hides the grandparent of this button, so the button must sit two levels below the panel
		// it closes.
		gameObject.transform.parent.gameObject.transform.parent.gameObject.SetActive(false);
		gotonexttab=true;
	}
	public void ClickNoOnshop(){
		gameObject.transform.parent.gameObject.transform.parent.gameObject.SetActive(false);
		closedtab=true;
	}
}
