/*
 * Declares an empty component with only an empty public constructor.
 */
using UnityEngine;
using Howin.Runtime.MapRandom;

/// <summary>
/// 角色捡鱼的奖励单元
/// </summary>
public class FishAwardLevelManager : MonoBehaviour {

    public FishAwardLevelManager()
    {
    }
}
