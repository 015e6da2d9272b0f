/*
 * Greys out the graphic on this object while its Button is not interactable, by swapping in a
 * grayscale material. Awake applies the initial state, and Update polls interactable each frame,
 * calling SetGray only when it differs from the last state applied.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Game.UI
{
    /// <summary>
    /// Works only for the button's immediate image component.
    /// </summary>
    public class DisableImage : MonoBehaviour
    {
        bool lastGray;
        Button bt;
        Material mMat;
        /// <summary>
        /// Loaded on first use from Shader/UIGrayScaleMat; if the load fails the field stays null
        /// and the load is tried again on the next access.
        /// </summary>
        Material mat
        {
            get
            {
                if (!mMat)
                {
                    Game.BaseLoadInfo info = Game.Singleton<Game._ResourceMgr>.singleton.ResourceLoad("Shader/UIGrayScaleMat");
                    if (info != null)
                        mMat = info.GetResObject() as Material;
                }
                return mMat;
            }
        }

        void Awake()
        {
            bt = GetComponent<Button>();
            if (bt)
                SetGray(!bt.interactable);
        }

        public void SetGray(bool bGray)
        {
            MaskableGraphic img = GetComponent<MaskableGraphic>();
            if (img)
            {
                // Setting null lets the graphic fall back to its default UI material.
                if (bGray)
                    img.material = mat; // 防止只改变了changMat
                else
                    img.material = null;
            }

            lastGray = bGray;
        }

        void Update()
        {
            if (bt)
            {
                bool bDiabled = !bt.interactable;
                if (lastGray != bDiabled)
                {
                    SetGray(bDiabled);
                }
            }
        }
    }
}
