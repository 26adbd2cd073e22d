/*
 * Moves the object each frame by the shared scrolling velocity, spawns one projectile slightly
 * right of and below it after a delay derived from that velocity, and destroys itself once below a
 * fixed height.
 */
using UnityEngine;

public class climbingEnemy : MonoBehaviour
{
    private Transform thisTransform;
    public GameObject Shuriken;
    Vector3 target;
    

    void Start()
    {

        thisTransform = transform;
        // The delay is -40 divided by the vertical scroll speed; a y speed of -20 fires after 2
        // seconds.
        Invoke("throwShuriken",-40/staticSpeed.scrollingSpeed.y);
        Debug.Log((40 / staticSpeed.scrollingSpeed.y) + "time fire");
    }

    void throwShuriken() {
        Instantiate(Shuriken, new Vector3(thisTransform.position.x + 1, thisTransform.position.y - 1, thisTransform.position.z), Quaternion.identity);   
             
    }

    void Update()
    {
        thisTransform.Translate(staticSpeed.scrollingSpeed * Time.deltaTime);
        if (gameObject.transform.position.y < -50) { Destroy(gameObject); }

}
}
