/*
 * Serializable camera settings: background color, culling layer mask and field of view.
 */
using UnityEngine;
using DG.Tweening;

[System.Serializable]
public class CameraAttribute
{
    public Color backgroundColor;
    public LayerMask cullingMask;
    public float fieldOfView;
}
