/*
 * Points at a random child of GameManager.GM.Hider and shrinks each physics step until it is
 * removed.
 */
using UnityEngine;
using lanbevio;

public class Object_Arrow : MonoBehaviour {

    Transform target;
    
    void FixedUpdate()
    {
        if (target != null)
        {
            transform.LookAt(target.position);
            // Lerps toward zero by fixedDeltaTime each step: at 0.02 the scale loses 2% per step,
            // so 1 reaches 0.05 after about 148 steps (about 3 s).
            transform.localScale = Vector3.Lerp(transform.localScale, targetScale, Time.fixedDeltaTime);
            if (transform.localScale.x < 0.05f)
            {
                Destroy(gameObject);
            }
        }
        else
        {
            // Runs again whenever the target is gone, so a destroyed target is replaced by a new
            // random child; with no children the arrow is destroyed.
            if (GameManager.GM.Hider.childCount > 0)
            {
                target = GameManager.GM.Hider.GetChild(Random.Range(0, GameManager.GM.Hider.childCount));
            }
            else
            {
                Destroy(gameObject);
            }
        }

    }
    bool b;
    Vector3 targetScale = new Vector3(0,0,0);
}
