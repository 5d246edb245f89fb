/*
 * Serializable camera placement values: distance, height, look-at height and shift angle, with a
 * free-text info string.
 */
using System;
using UnityEngine;

[Serializable]
public class CamareAttribute
{
    public string info;
    public float distance;
    public float height;
    public float lookAtHeight;
    public float shiftAngle;

    public CamareAttribute()
    {

    }
}
