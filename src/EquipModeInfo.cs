using UnityEngine;
using System;

/// <summary>
/// The equipment data
/// </summary>
[Serializable]
public class EquipInfo
{
    public GameObject equip;
    public int equipId;
}

/// <summary>
/// The equipment game objects for the UI and for the game
/// </summary>
public class EquipModeInfo : MonoBehaviour {

    /// <summary>
    /// Entries are found by equipId rather than by index; nothing here requires ids to be unique or
    /// the two arrays to match.
    /// </summary>
    public EquipInfo[] equip_UI;
    public EquipInfo[] equip_Game;
}
