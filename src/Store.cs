/*
 * Runs the shop screen: purchase buttons pass product identifiers to OpenIAB, and a free-gem
 * button is gated by a six-minute cooldown. The cooldown is measured from a DateTime saved as a
 * binary string under "cangetfreegemshop". Start and Update both recompute the elapsed time, and
 * Update also disables the button when turnofffreegem is raised or the player is dead. Once
 * "isnoadsdata" exists, Update disables the remove-ads button.
 */
using UnityEngine;
using System;
 
using UnityEngine.UI;
 
public class Store : MonoBehaviour {
	
	
	/// <summary>
	/// Time elapsed since the saved moment; it stays zero when nothing is saved.
	/// </summary>
	TimeSpan countdowntime = new TimeSpan(0,0,0);
	DateTime dayvalue;
	public AudioSource click;
	const string noads_item = "noads_item";
	const string coin_item_5000_stt1 = "coin_item_5000_stt1";
	const string coin_item_50000_stt2 = "coin_item_50000_stt2";
	const string coin_item_150000_stt_3 = "coin_item_150000_stt_3";
	const string coin_item_400000_stt_4 = "coin_item_400000_stt_4";
	const string gem_item_20_stt_6 = "gem_item_20_stt_6";
	const string gem_item_50_stt_7 = "gem_item_20_stt_7";
	const string gem_item_150_stt_8 = "gem_item_150_stt_8";
	const string gem_item_150_stt_9 = "gem_item_150_stt_9";
	DateTime currentime;
	public GameObject netmessage_obj;
	
	
	public GameObject freegem_obj;
	public GameObject removead_obj;
	/// <summary>
	/// Raised by the free-gem button; this class never writes the cooldown timestamp itself.
	/// </summary>
	public static bool pressedfreegem;
	public static bool cangetfreegem = false;
	public static bool turnofffreegem;
	/// <summary>
	/// Set when no timestamp is saved, which stops Update from disabling the button by the
	/// countdown rule.
	/// </summary>
	private bool firsttime;
	
	bool _lockads;
	
	// Use this for initialization
	void Start () {
		freegem_obj.GetComponent<Button>().interactable = true;
		currentime = DateTime.Now;
		// The saved string is parsed as a long and decoded with FromBinary, and the difference
		// from now gives the wait.
		if(PlayerPrefs.HasKey("cangetfreegemshop")) {
			long dayvalueRef = Convert.ToInt64( PlayerPrefs.GetString("cangetfreegemshop"));
			dayvalue = DateTime.FromBinary(dayvalueRef);
			countdowntime = currentime.Subtract(dayvalue);

			Debug.Log("after calculator free gemshop: " + countdowntime);
			Debug.Log("waited time for free gemshop : " + countdowntime.Minutes);
			
		}
		else{
			cangetfreegem = true;
		}
		
		if(countdowntime.TotalMinutes >=6){
			freegem_obj.GetComponent<Button>().interactable = true;
			cangetfreegem = true;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(turnofffreegem || player.health <= 0){
			freegem_obj.GetComponent<Button>().interactable = false;
			turnofffreegem = false;
		}
		if(PlayerPrefs.HasKey("isnoadsdata") && !_lockads){
			removead_obj.GetComponent<Button>().interactable = false;
			// _lockads makes this run once rather than on every frame.
			_lockads = true;
			
		}
		
		currentime = DateTime.Now;
		if(PlayerPrefs.HasKey("cangetfreegemshop")) {
			long dayvalueRef = Convert.ToInt64( PlayerPrefs.GetString("cangetfreegemshop"));
			dayvalue = DateTime.FromBinary(dayvalueRef);
			countdowntime = currentime.Subtract(dayvalue);
		}
		else{
			firsttime = true;
		}
		
		// A save made 7 minutes ago gives 7 total minutes and re-enables the button once; at 4
		// minutes the check below keeps it disabled.
		if(countdowntime.TotalMinutes >=6 && !cangetfreegem){
			cangetfreegem = true;
			freegem_obj.GetComponent<Button>().interactable = true;
		}
		if(countdowntime.TotalMinutes <6 && countdowntime.Minutes != -1 && !firsttime)
		{
			if(freegem_obj.GetComponent<Button>().interactable == true)
				freegem_obj.GetComponent<Button>().interactable = false;
		}
	}
	 
	 public void Button(int btn)
	{
		if(PlayerPrefs.HasKey("isturnOnSound")) 
		{ 
			if(PlayerPrefs.GetInt("isturnOnSound") != 0) 
			{ 
				click.Play(); 
			} 
		} 
		else 
		{
			click.Play(); 
		} 
		// Only a LAN or Wi-Fi connection lets any button act; mobile data or no connection shows
		// netmessage_obj instead.
		if(Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
		{
			Debug.Log(btn);
			if(btn == 0)
			{
				OnePF.OpenIAB.purchaseProduct(noads_item,"");
			}
			else if(btn ==1)
			{
				OnePF.OpenIAB.purchaseProduct(coin_item_5000_stt1,"");
			}
			else if(btn ==2)
			{
				OnePF.OpenIAB.purchaseProduct(coin_item_50000_stt2,"");
			}
			else if(btn ==3)
			{
				OnePF.OpenIAB.purchaseProduct(coin_item_150000_stt_3,"");
			}
			else if(btn ==4)
			{
				OnePF.OpenIAB.purchaseProduct(coin_item_400000_stt_4,"");
			}
			else if(btn ==5)
			{
				// Button 5 is the free gem: it makes no purchase, only raising the flag and
				// disabling the button.
				if(cangetfreegem)
				{
					pressedfreegem = true;
					freegem_obj.GetComponent<Button>().interactable = false;
				}
			}
			else if(btn ==6)
			{
				OnePF.OpenIAB.purchaseProduct(gem_item_20_stt_6,"");
			}
			else if(btn ==7)
			{
				OnePF.OpenIAB.purchaseProduct(gem_item_50_stt_7,"");
			}
			else if(btn ==8)
			{
				OnePF.OpenIAB.purchaseProduct(gem_item_150_stt_8,"");
			}
			else if(btn ==9)
			{
				OnePF.OpenIAB.purchaseProduct(gem_item_150_stt_9,"");
			}
		}
		else
			netmessage_obj.SetActive(true);
	}
	
	
}
