/*
 * Runs a nine-hero select shop whose unlocks, selection and coin and gem balances live in
 * PlayerPrefs. A button first calls SetHero to store the index, then BuyheroCoin or BuyheroGem to
 * select, unlock or refuse that hero, and both end with refresh, which restyles every unlocked
 * entry. Start applies the same restyling to saved unlocks when the scene opens.
 */
using UnityEngine;
 
using UnityEngine.UI;
 
 
public class Buyhero : MonoBehaviour {
 
	public int charindex;
	/// <summary>
	/// Index i holds the price or "PLAY" label of hero i, and index i + 9 holds an object removed
	/// on unlock, so the array needs at least 18 entries.
	/// </summary>
	public GameObject []btngoldvalue ;
	public GameObject []btngem;
	/// <summary>
	/// Set true only in BuyheroCoin, when the chosen hero's label already reads PLAY.
	/// </summary>
	public static bool playgame;
	public AudioSource mouseclick;
	public GameObject warningbox;
	bool [] isunlocklist;
	/// <summary>
	/// Taken from the parent in Start; disabling it on a refused purchase stops clicks on that
	/// canvas while the warning is shown.
	/// </summary>
	UnityEngine.UI.GraphicRaycaster mainraycaster; 
 
	void Start()
	{
		mainraycaster = gameObject.transform.parent.GetComponent<UnityEngine.UI.GraphicRaycaster>();

		isunlocklist = new bool[9];
		// Hero 0 is marked unlocked on every start, so it costs nothing, and the loop below leaves
		// its layout alone.
		PlayerPrefs.SetInt("unlockchar0",1 );
		// The relayout runs only once some hero has been selected before.
		if(PlayerPrefs.HasKey("CHAR_INDEX"))
		{
			for (int i = 0; i < 9; i ++)
			{
				isunlocklist[i] = false;
				if(PlayerPrefs.HasKey("unlockchar" + i )&& i != 0)
				{
					isunlocklist[i] = true;
					btngoldvalue[i].GetComponent<Text>().text = "PLAY";
					Destroy(btngoldvalue[i +9]);
					btngoldvalue[i].transform.position = new Vector3( btngoldvalue[i].transform.position.x, btngoldvalue[i].transform.position.y + 1, btngoldvalue[i].transform.position.z);
					btngoldvalue[i].transform.parent.gameObject.transform.position = new Vector3( btngoldvalue[i].transform.parent.gameObject.transform.position.x-1.0f, btngoldvalue[i].transform.parent.gameObject.transform.position.y + 4.2f, btngoldvalue[i].transform.parent.gameObject.transform.position.z);
					Destroy(btngem[i]);
				}
			}
		}
	}
	void refresh()
	{
		if(PlayerPrefs.HasKey("CHAR_INDEX"))
		{
			for (int i = 0; i < 9; i ++)
			{
				if(PlayerPrefs.GetInt("CHAR_INDEX") == i)
				{
					Destroy(btngem[i]);
				}
				// Only the stored value 1 counts here, and a label already destroyed is skipped.
				if(PlayerPrefs.GetInt("unlockchar" + i )== 1 && btngoldvalue[i] != null)
				{
					btngoldvalue[i].GetComponent<Text>().text = "PLAY";
					btngoldvalue[i].GetComponent<RectTransform>().localPosition = new Vector3(11,0.6F, 0);
					Destroy(btngem[i]);
				}
			}
		}

	}
 
	void Update () 
	{
 
	}
    /// <summary>
    /// Must run before a buy call, which acts on charindex.
    /// </summary>
    public void SetHero( int hero)
	{
		charindex = hero;
	}
 
	public void BuyheroCoin(int coin)
	{ 
		// A missing key counts as sound on; only a stored 0 mutes the click.
		if(PlayerPrefs.HasKey("isturnOnSound")) 
		{ 
			if(PlayerPrefs.GetInt("isturnOnSound") != 0) 
			{ 
				mouseclick.Play(); 
			} 
		} 
		else 
		{
			mouseclick.Play(); 
		} 
			// A label that already reads PLAY means the hero is owned, so the click selects it and
			// starts play instead of buying.
			if(btngoldvalue[charindex].GetComponent<Text>().text != "PLAY")
			{
				// The price arrives as a negative coin: a balance of 500 with coin -300 leaves
				// 200, so the hero is bought and keysu becomes 200; a balance of 200 gives -100
				// and is refused.
				int balance = PlayerPrefs.GetInt("keysu");
				Debug.Log ("hero" +charindex + "coin" + coin);
				// An unlock key without the PLAY label only reselects the hero, at no cost.
				if(PlayerPrefs.HasKey("unlockchar" + charindex)) 
				{
					Debug.Log ("setchar index: " + charindex);
					PlayerPrefs.SetInt("CHAR_INDEX",charindex);
				}
				else
					if (balance + coin >= 0)
					{	
						Debug.Log ("enough money!");
						PlayerPrefs.SetInt("CHAR_INDEX",charindex);
						PlayerPrefs.SetInt("unlockchar" + charindex,1);
						PlayerPrefs.SetInt("keysu",balance+coin );

						 
						btngoldvalue[charindex].GetComponent<Text>().text = "PLAY";
						 btngoldvalue[charindex].GetComponent<RectTransform>().localPosition = new Vector3(11,0.6F, 0);
					 	Destroy(btngoldvalue[charindex + 9]);
						btngoldvalue[charindex].transform.parent.gameObject.transform.position = new Vector3( btngoldvalue[charindex].transform.parent.gameObject.transform.position.x - 1.0f, btngoldvalue[charindex].transform.parent.gameObject.transform.position.y + 4.2f, btngoldvalue[charindex].transform.parent.gameObject.transform.position.z);
					}
					else
					{
						Debug.Log ("not enought money!");
						warningbox.SetActive(true);
						mainraycaster.enabled = false;
					}
			}
			else
			{	 
				PlayerPrefs.SetInt("CHAR_INDEX",charindex);
				playgame = true;
			}
			refresh();
			
	
	}
	/// <summary>
	/// Mirrors BuyheroCoin against the keydiamond balance, but with no PLAY-label check, so it can
	/// unlock or reselect yet never sets playgame.
	/// </summary>
	public void BuyheroGem(int gem)
	{
		if(PlayerPrefs.HasKey("isturnOnSound")) 
		{ 
			if(PlayerPrefs.GetInt("isturnOnSound") != 0) 
			{ 
				mouseclick.Play(); 
			} 
		} 
		else 
		{
			mouseclick.Play(); 
		} 
						Debug.Log ("hero" +charindex + "gem" + gem);
						int balance = PlayerPrefs.GetInt("keydiamond");
						 
						if(PlayerPrefs.HasKey("unlockchar" + charindex))
						{
							PlayerPrefs.SetInt("CHAR_INDEX",charindex);
						}
						else if (balance + gem >= 0)
						{	
							Debug.Log ("enough money gem!");
							PlayerPrefs.SetInt("CHAR_INDEX",charindex);
							PlayerPrefs.SetInt("unlockchar" + charindex,1);
							PlayerPrefs.SetInt("keydiamond",balance+gem );

							 
							btngoldvalue[charindex].GetComponent<Text>().text = "PLAY";
							 btngoldvalue[charindex].GetComponent<RectTransform>().localPosition = new Vector3(11,0.6F, 0);
						 	Destroy(btngoldvalue[charindex + 9]);
							btngoldvalue[charindex].transform.parent.gameObject.transform.position = new Vector3( btngoldvalue[charindex].transform.parent.gameObject.transform.position.x - 1.0f, btngoldvalue[charindex].transform.parent.gameObject.transform.position.y + 4.2f, btngoldvalue[charindex].transform.parent.gameObject.transform.position.z);
						}

						else{
							Debug.Log ("not enought gem!");
							warningbox.SetActive(true);
							mainraycaster.enabled = false;
						}
						refresh();
	}
}
