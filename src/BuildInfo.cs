/*
 * Serializable record of one placed build: its name, local position, rotation and scale, component
 * data, and spawned, hidden and static flags.
 */
using UnityEngine;


[System.Serializable]
public class BuildInfo
{
    public string buildName;
    public Vector3 localPosition;
    public Vector3 localRotation;
    public Vector3 localScale;
    public BuildComponentInfo buildCompInfo;
    public bool isSpawned;
    public bool isHide;
    public bool isStatic;
}
