/*
 * Holds inspector-assigned UI texture, label, four textures and a JoystickConnecter; Start and
 * JoyStick are empty, so nothing happens at runtime.
 */
using AvoEx;
using Game;
using UnityEngine;

namespace lanbevio
{
    public class Joyset : MonoBehaviour
    {
        public UITexture UT;
        public UILabel UL;
        public Texture j1;
        public Texture j2;
        public Texture j3;
        public Texture j4;
        public JoystickConnecter JC;

        void Start()
        {
        }

        public void JoyStick()
        {
        }
    }
}
