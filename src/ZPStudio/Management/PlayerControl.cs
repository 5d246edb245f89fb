/*
 * Publishes the last player control to wake as Instance, with its ship's character control.
 */
using UnityEngine;

namespace ZPStudio.Management
{
    public class PlayerControl : MonoBehaviour
    {
        public static PlayerControl Instance;

        public CharacterControl shipsContrl;

        void Awake()
        {
            Instance = this;
        }
    }
}
