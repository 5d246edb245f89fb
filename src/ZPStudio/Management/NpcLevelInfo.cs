using UnityEngine;

namespace ZPStudio.Management
{
    /// <summary>
    /// Marks one NPC racer on the NPC info object.
    /// </summary>
    public class NpcLevelInfo : MonoBehaviour
    {
    }
}
