/*
 * Shared holder of the race's NPC racers, reached through a static Instance and filled by Init.
 */
namespace ZPStudio.Management
{
    public class CharacterManager
    {
        private static CharacterManager instance = new CharacterManager();

        public static CharacterManager Instance
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// The NPC racers of the race.
        /// </summary>
        public NpcLevelInfo[] npcs = new NpcLevelInfo[0];

        public void Init(NpcLevelInfo[] npcInfos)
        {
            // Keeps the caller's array itself rather than a copy; passing null replaces the empty
            // default with null.
            npcs = npcInfos;
        }
    }
}
