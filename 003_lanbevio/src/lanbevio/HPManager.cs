/*
 * Tracks the local player's hit points and shows them as at most five icons. HP holds ten objects:
 * entries 0 to 4 are filled points and entries 5 to 9 are empty slots up to the maximum. hitpointm
 * and MaxHPm are stored offset by StaticManager.SecretKey, so every comparison with a plain number
 * subtracts the offset first; hitpoint and MaxHP hold plain copies.
 */
using Game;
using UnityEngine;

namespace lanbevio
{
    public class HPManager : MonoBehaviour
    {
        public GameObject[] HP; 
        int hitpoint = 1, hitpointm = 1;
        public int MaxHP = 1, MaxHPm = 1;

        public int getHP()
        {
            // Current points with the offset removed.
            return hitpointm- StaticManager.SecretKey;
        }

        /// <summary>
        /// Sets both current and maximum to hp, but current is limited to 5; for example, setHP(7)
        /// leaves a current of 5 and a maximum of 7.
        /// </summary>
        public void setHP(int hp)
        {
            hitpointm = hp+ StaticManager.SecretKey;
            MaxHPm = hp+ StaticManager.SecretKey;
            MaxHP = hp;
            hitpoint = hp;
            if (hitpointm- StaticManager.SecretKey > 5)
            {
                hitpointm = 5+ StaticManager.SecretKey;
            }
            MaxSetting();
        }

        /// <summary>
        /// Raises current and maximum together, without the limit of 5.
        /// </summary>
        public void addHP(int hp)
        {
            hitpointm += hp;
            hitpoint += hp;
            MaxHPm += hp;
            MaxHP += hp;
            MaxSetting();
        }


        public void healHP(int hp)
        {
            // Heals only while current is below the maximum; both values carry the same offset, so
            // the raw comparison holds.
            if (MaxHPm > hitpointm)
            {
                hitpointm += hp;
                MaxSetting();
            }
        }

        public void MaxSetting()
        {
            // Icon a is lit when a < current; for example, a current of 3 lights icons 0 to 2.
            for (int a = 0; a < 5; a++)
            {
                if (a <= ((hitpointm- StaticManager.SecretKey) - 1))
                {
                    HP[a].SetActive(true);
                }
                else
                {
                    HP[a].SetActive(false);
                }
            }
            // Empty slot a+5 shows when current <= a < maximum; for example, a current of 3 and a
            // maximum of 5 show slots 8 and 9.
            for (int a = 0; a < 5; a++)
            {
                if ((MaxHPm- StaticManager.SecretKey) > a)
                {
                    if (a <= (hitpointm- StaticManager.SecretKey) - 1)
                    {
                        HP[a + 5].SetActive(false);
                    }
                    else
                    {
                        HP[a + 5].SetActive(true);
                    }
                }
                else
                {
                    HP[a + 5].SetActive(false);
                }
            }
        }

        /// <summary>
        /// Adds hit (negative for damage), limits current to 5, redraws the icons the same way as
        /// MaxSetting, and returns true once points are 0 or below.
        /// </summary>
        public bool HPHit(int hit)
        {
            hitpointm += hit;
            hitpoint += hit;
            if (hitpointm- StaticManager.SecretKey > 5)
            {
                hitpointm = 5+ StaticManager.SecretKey;
            }
            for (int a = 0; a < 5; a++)
            {
                if (a <= (hitpointm- StaticManager.SecretKey) - 1)
                {
                    HP[a].SetActive(true);
                }
                else
                {
                    HP[a].SetActive(false);
                }
            }
            for (int a = 0; a < 5; a++)
            {
                if ((MaxHPm- StaticManager.SecretKey) > a)
                {
                    if (a <= hitpointm- StaticManager.SecretKey - 1)
                    {
                        HP[a + 5].SetActive(false);
                    }
                    else
                    {
                        HP[a + 5].SetActive(true);
                    }
                }
                else
                {
                    HP[a + 5].SetActive(false);
                }
            }

            if (hitpointm- StaticManager.SecretKey <= 0)
            {
                return true;
            }
            else
            {
                return false;
            }


        }
    }
}
