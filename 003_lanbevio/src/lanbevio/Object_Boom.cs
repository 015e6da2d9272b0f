using UnityEngine;

namespace lanbevio
{
    /// <summary>
    /// A projectile that lives at most 3 seconds. On its first collision with anything other than
    /// its thrower it spawns an Explosion, passes the thrower to it, and destroys itself.
    /// </summary>
    public class Object_Boom : MonoBehaviour 
    {
        Player_Controller PC;

        void Start()
        {
            Invoke("xxxx", 3f);
        }

        /// <summary>
        /// Must be called before any collision, because OnCollisionEnter reads PC.transform.
        /// </summary>
        public void Setting(Player_Controller p)
        {
            PC = p;
        }

        public void OnCollisionEnter(Collision coll)
        {
            // Contact with the thrower's own transform is ignored, so the projectile can leave the
            // thrower without going off.
            if (coll.transform != PC.transform)
            {
                GameObject g = Instantiate(Resources.Load("Object/Explosion"), transform.position, Quaternion.identity) as GameObject;
                g.GetComponent<Explosion>( ).Setting( PC );
                Destroy(gameObject);
            }
        }

        void xxxx()
        {
            Destroy(gameObject);
        }

    }
}
