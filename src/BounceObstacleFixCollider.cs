/*
 * An empty MonoBehaviour; adding it to a GameObject adds no behaviour.
 */
using UnityEngine;
using ZPStudio;

public class BounceObstacleFixCollider : MonoBehaviour {
}
