using UnityEngine;

public class shielddisplay : MonoBehaviour
{

    /// <summary>
    /// Static flag shared by every instance.
    /// </summary>
    public static bool checkdisplayshield;
    public GameObject animaFind;
    // Use this for initialization
    void Start()
    {
        

    }

    // Update is called once per frame
    void Update()
    {
        
    }
    
}
