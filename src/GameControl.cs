/*
 * Game controller reachable through a static instance set on wake; holds the boss manager.
 */
using UnityEngine;

public class GameControl : MonoBehaviour
{
    public static GameControl instance;

    public BossManager bossManager;

    void Awake()
    {
        instance = this;
    }
}
