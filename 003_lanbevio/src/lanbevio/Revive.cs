using UnityEngine;
namespace lanbevio
{
    public class Revive : MonoBehaviour
    {
        float time;
				/// <summary>
				/// Counts fixed steps until one second has passed, e.g. 50 steps at 0.02 s. It then
				/// resets the count and hides this object if GameManager.GM.GameTimes is below 144.
				/// </summary>
				void FixedUpdate()
        {
            if (time < 1)
            {
                time += Time.fixedDeltaTime;
            }
            else
            {
                time = 0;
								if(GameManager.GM.GameTimes < 144){
                	gameObject.SetActive(false);
								}

           }

       }

       
    }
}
