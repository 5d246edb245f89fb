using UnityEngine;

namespace ZPStudio
{
    /// <summary>
    /// Keeps the chosen player and pet of a racer's ship and whether it is riding.
    /// </summary>
    public class CharacterControl : MonoBehaviour
    {
        public int playerId;
        public int petId;
        public bool isRiding;

        public void startRide()
        {
            isRiding = true;
        }

        public void endRide()
        {
            isRiding = false;
        }
    }
}
