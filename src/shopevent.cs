/*
 * Opens the shop on a mouse release: shows two shop objects, hides the main camera and music, and
 * sets player flags, unless the third shop object is already active.
 */
using UnityEngine;
public class shopevent : MonoBehaviour {
    public GameObject maincam_obj;
    public GameObject[] shop_obj;
    public GoogleAnalyticsV3 googleAnalytics;
    public AudioClip buttonitem2;

    public GameObject bgmusic;
    void OnMouseUp() {
        if (shop_obj[2].activeSelf) {
            return;
        }
        
        PlayerPrefs.SetInt("hidecanvas", 1);
        if (gameObject.name == "UPGRADE")
        {
            player.blocksaveme = true;
        }
        shop_obj[0].SetActive(true);
        shop_obj[1].SetActive(true);
        bgmusic.SetActive(false);
        player.enableshop = true;
        player.iscloseshop = false;

        
        maincam_obj.SetActive(false);
        // GetInt returns 0 for a missing key, so the clip plays only once the sound setting has
        // been stored as nonzero.
        if(PlayerPrefs.GetInt ("isturnOnSound") != 0){
			AudioSource.PlayClipAtPoint(buttonitem2, new Vector3(0f, 0f, -30f), 1);	
		}
    }

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
