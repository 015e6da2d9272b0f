/*
 * Points at a randomly chosen hider and shrinks toward zero scale, destroying itself once its x
 * scale is below 0.05 or when there are no hiders left.
 */
using UnityEngine;

namespace lanbevio
{
    public class Object_Arrow : MonoBehaviour
    {

        Transform target;
        bool b = false;
        


        Vector3 targetScale = new Vector3(0f, 0f, 0f);

        void FixedUpdate()
        {           
            if (target != null)
            {
                transform.LookAt(target.position);
                // Each step moves the scale toward zero by a fixedDeltaTime share; at 0.02 that is
                // 2 percent per step, so scale 1 falls below 0.05 after about 148 steps, roughly 3
                // seconds.
                transform.localScale = Vector3.Lerp(transform.localScale, targetScale, Time.fixedDeltaTime);

                if (transform.localScale.x < 0.05f)
                {
                    Destroy(gameObject);
                }
               
            }
            else
            {
                if (GameManager.GM.Hider.childCount > 0)
                {
                    // A destroyed target reads as null, so the arrow picks a new random hider on
                    // the next step.
                    target = GameManager.GM.Hider.GetChild(Random.Range(0, GameManager.GM.Hider.childCount));
                }
                else
                {
                    Destroy(gameObject);
                }
            }
        }
    }
    

}
