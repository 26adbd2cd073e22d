/*
 * Switches a shop between two panels, each with a tab button; the shown panel's button is disabled
 * and the other is enabled. The starting panel follows a static flag on askbuygem. A second flag
 * forces the second panel while it is set. Click switches panels by name after playing a sound.
 */
using UnityEngine.UI;
using UnityEngine;

public class shopcontroller : MonoBehaviour {

    /// <summary>
    /// Index 0 is the hero panel and index 1 the coin panel, paired with btn by index.
    /// </summary>
    public GameObject[] scrollview;
    public GameObject[] btn;
    public AudioSource click;
	// Use this for initialization
	void Start () {

        // Restores normal time if the scene was entered while paused at zero; other scales are
        // kept.
        if (Time.timeScale == 0)
        {
            Time.timeScale = 1;
        }
        if (!askbuygem.iscallshopyes)
        {
            scrollview[0].SetActive(true);
            scrollview[1].SetActive(false);
            btn[0].GetComponent<Button>().interactable = false;
            btn[1].GetComponent<Button>().interactable = true;
        }
        else {
            scrollview[1].SetActive(true);
            scrollview[0].SetActive(false);
            btn[1].GetComponent<Button>().interactable = false;
            btn[0].GetComponent<Button>().interactable = true;
        }
    }
	
	// Update is called once per frame
	void Update () {
        // While this flag stays true, the second panel is reselected every frame, so Click cannot
        // keep the first one shown.
        if (askbuygem.gotonexttab) {
            scrollview[1].SetActive(true);
            scrollview[0].SetActive(false);
            btn[1].GetComponent<Button>().interactable = false;
            btn[0].GetComponent<Button>().interactable = true;
        }
	}
    public void Click(string name)
    {
        // The sound plays unless the stored setting exists and is zero, so it is on by default.
        if (PlayerPrefs.HasKey("isturnOnSound"))
        {
            if (PlayerPrefs.GetInt("isturnOnSound") != 0)
            {
                click.Play();
            }
        }
        else {
            click.Play();
        }
        // Names other than hero or coin only play the sound.
        if (name == "hero")
        {
            scrollview[0].SetActive(true);
            scrollview[1].SetActive(false);
            btn[0].GetComponent<Button>().interactable = false;
            btn[1].GetComponent<Button>().interactable = true;
        }
        else if (name == "coin") {
            scrollview[0].SetActive(false);
            scrollview[1].SetActive(true);
            btn[0].GetComponent<Button>().interactable = true;
            btn[1].GetComponent<Button>().interactable = false;
        }
        
    }
}
