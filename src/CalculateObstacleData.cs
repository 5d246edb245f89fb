/*
 * Plain data class pairing an integer obstacle id with a position and rotation.
 */
using UnityEngine;
public class CalculateObstacleData
{
    public int obstalceID;

    public Vector3 position;
    public Quaternion rotation;
}
