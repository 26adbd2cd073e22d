using UnityEngine;

public class activewebline : MonoBehaviour
{

    public Transform target;
    public float speed = 40f;

    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

        // A new 13-unit move over half a second is started every frame.
        iTween.MoveBy(gameObject, iTween.Hash("x", 13, "time" , 0.5f));
            
    }
}
