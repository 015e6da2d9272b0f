/*
 * Projectile that explodes on its first collision with anything but its owner's transform. Setting
 * must be called first, because the owner is read on collision.
 */
using UnityEngine;

public class Object_Boom : MonoBehaviour {



    Player_Controller PC;

    public void Setting(Player_Controller p)
    {
        PC = p;
    }


    public void OnCollisionEnter(Collision coll)
    {
        if (coll.transform != PC.transform)
        {
            // The spawned Explosion is given the same owner, and the projectile is then destroyed.
            GameObject explosion = Instantiate(Resources.Load("Object/Explosion"), transform.position, Quaternion.identity) as GameObject;
            explosion.GetComponent<Explosion>().Setting(PC);
            Destroy(gameObject);
        }

    }
}
