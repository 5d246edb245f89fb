using UnityEngine;

public class BossManager : MonoBehaviour
{
    /// <summary>
    /// Boss prefabs indexed by boss id.
    /// </summary>
    public GameObject[] bossPrefabs;

    /// <summary>
    /// Null for an id without a prefab.
    /// </summary>
    public GameObject CreateBoss(int id)
    {
        if (bossPrefabs == null || id < 0 || id >= bossPrefabs.Length || bossPrefabs[id] == null)
            return null;
        return Instantiate(bossPrefabs[id]);
    }
}
