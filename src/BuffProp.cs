/*
 * Two serializable data classes: buff prop settings, and one placed buff prop's transform, spawn
 * ID, duration, caster and receiver.
 */
using System;
using UnityEngine;
using ZPStudio;
[Serializable]
public class BuffPropConfig
{
    public int type;
    public float buffKeepDuration; 
    /// <summary>
    /// Both fields start at zero and an empty string unless they are set.
    /// </summary>
    public float autoDestroyTime = 0;
    public string UI_Sprite_Name = "";
}
[Serializable]
public class BuffPropInfo
{
    public BuffPropType type;
    public Vector3 localPosition;
    public Quaternion localRotation;
    public Vector3 localScale;
    public int spawnID;
    public float buffKeepDuration;
    public CharacterControl buffCatser;
    public CharacterControl buffReciever;
    /// <summary>
    /// Unless set, showRate starts at 1, colliderSize at Vector3.one and isShow at true.
    /// </summary>
    public float showRate = 1;
    public Vector3 colliderSize = Vector3.one;
    public bool isShow = true;
}
