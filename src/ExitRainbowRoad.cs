/*
 * Any collider entering this trigger makes the shared RainbowManger instance exit the rainbow
 * road.
 */
using UnityEngine;
using Howin.Runtime.MapRandom;

/// <summary>
/// 退出炫彩路的触发器
/// </summary>
public class ExitRainbowRoad : MonoBehaviour {

    public ExitRainbowRoad()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        RainbowManger.instance.ExitRainbowRoad();
    }
}
