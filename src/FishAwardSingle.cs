/*
 * Pairs a scene component with a serializable record so one fish award entry can be saved and
 * restored. GetData snapshots the fields plus the object's current world position; SetData copies
 * the fields back but ignores pos, so it never moves the object.
 */
using Howin.Runtime;
using UnityEngine;

[System.Serializable]
public class FishAwardSingleData : HowinXMLItemInfo
{
    public Vector3 pos;
    public FishSpeciesData[] fishData;
    /// <summary>
    /// 出现时间（距离上一条鱼的时间） 
    /// </summary>
    public float showGapTime = 0;

    public FishAwardSingleData()
    {

    }
}


/// <summary>
/// 鱼的奖励单元内的单个
/// </summary>
public class FishAwardSingle : MonoBehaviour
{
    public FishSpeciesData[] fishData;
    /// <summary>
    /// 出现时间（距离上一条鱼的时间） 
    /// </summary>
    [HowinInspectorLabel("出现时间（距离上一条鱼的时间）")]
    public float showGapTime = 0;

    public FishAwardSingle()
    {

    }


    public FishAwardSingleData GetData()
    {
        var resultData = new FishAwardSingleData()
        {
            showGapTime = showGapTime,
            fishData = fishData,
            pos = this.transform.position,
        };

        return resultData;
    }

    public void SetData(FishAwardSingleData dataVal)
    {
        showGapTime = dataVal.showGapTime;
        // Copies the array reference, so this component and the record share one array.
        fishData = dataVal.fishData;
    }

    void OnDrawGizmos()
    {
        Gizmos.color = Color.red;
        Gizmos.DrawWireCube(this.transform.position, Vector3.one);
    }
}
