using UnityEngine;

public class shiuhie : MonoBehaviour
{
    /// <summary>
    /// Static flag shared by every instance; separate from the flag in shielddisplay.
    /// </summary>
    public static bool checkdisplayshield;
    // Use this for initialization
    void Start()
    {


    }

    // Update is called once per frame
    void Update()
    {

    }

}
