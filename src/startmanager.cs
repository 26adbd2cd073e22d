/*
 * Holds static menu flags. A tap or Space counts as a start touch unless settings or the shop is
 * open, settings pauses time, and the shop opens either by direct call or on the next frame after
 * callshop is raised.
 */
using UnityEngine;
using UnityEngine.UI;

public class startmanager : MonoBehaviour
{
    public static bool settingpressed;
    public static bool changehero;
    public GameObject[] shop_obj;
    public GameObject maincam;
    public static bool ischeckedtouch;
    public static bool canstartgame;
    public static bool callshop;
    void Update()
    {
        if(Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.Mouse0)){
			if(!settingpressed && !changehero){
				ischeckedtouch = true;
			}
		}
        if (callshop)
        {
            changeheros();
            // Cleared after one call, so the shop opens once per request.
            callshop = false;
        }
    }
    public void presssetting()
    {
        settingpressed = true;
        player.pause = true;
        Time.timeScale = 0;
        Debug.Log("setting");
    }

    public void changeheros()
    {
        changehero = true;
        Debug.Log("changehero");
        Time.timeScale = 1;
        shop_obj[0].SetActive(true);
        shop_obj[1].SetActive(true);
        maincam.SetActive(false);

    }
    public void callplaygame()
    {
        canstartgame = true;
    }

}
