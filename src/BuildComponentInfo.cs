/*
 * Serializable build component settings: integer move, rotate and camera type codes, a target,
 * speed, acceleration, activation distance and clip.
 */
using UnityEngine;
using ZPStudio;

[System.Serializable]
public class BuildComponentInfo
{
    public int moveType;
    public int rotateType;
    public int cameraParamType;
    public Vector3 target;
    public float speed;
    public float acceration;
    public float activeDis;
    public ObstacleAnimClip animClip;
}
