/*
 * Moves the object toward one of two fixed points, chosen by a shared counter read once at start.
 * It destroys any enemy it touches except the named projectile clone, and resets that counter when
 * it is destroyed or reaches the second point.
 */
using UnityEngine;

public class explosioncountercontroller : MonoBehaviour
{

    private GameObject targetpos;
    int target;
    // Use this for initialization
    void Start()
    {
        // The counter is copied here once, so later changes don't redirect this object.
        target = shurikenEnemy.exlosionnum;
    
    }

     void OnBecameInvisible()
    {
        Destroy(gameObject);
    }


     void OnDestroy()
    {
          shurikenEnemy.exlosionnum  = 0 ;
    }

    // Update is called once per frame
    void Update()
    {
        // Any value other than 1 or 2 leaves the object where it is.
        if(target == 1 )
        {
            transform.position=  Vector3.MoveTowards(transform.position, new Vector3(1,35,-0.7024077f), 25 * Time.deltaTime); 

        }
       else if (target == 2)
        {
            transform.position = Vector3.MoveTowards(transform.position, new Vector3(-11, 35, -0.7024077f), 25 * Time.deltaTime);
            if (transform.position.x == -11)
            {
                shurikenEnemy.exlosionnum  = 0;
            }
        }

        // The exact comparison can succeed because MoveTowards lands exactly on the target once it
        // is within one step.
        if (transform.position.y == 35)
        {
            Destroy(this.gameObject);
       }    
    }

    void OnTriggerEnter(Collider a)
    {
        if (a.tag == "enemy" && a.name != "ninjaShuriken(Clone)")
        {
            
            Destroy(a.gameObject);
        }
    }
}
