/// <summary>
/// Serialized state for a spline-driven road piece: its local transform, a collider box, arrays of
/// spline node positions and rotations, a speed and a track id. Serialize passes each field by ref
/// under a string key, so the same method serves both reading and writing, as long as the keys stay
/// stable.
/// </summary>
public class RoadSplineData : IDataSerializable
{
    [DataSerializable]
    public UnityEngine.Vector3 localPosition;

    [DataSerializable]
    public UnityEngine.Quaternion localRotation;

    [DataSerializable]
    public UnityEngine.Vector3 localScale;

    [DataSerializable]
    public UnityEngine.Vector3 colliderCenter;

    [DataSerializable]
    public UnityEngine.Vector3 colliderSize;


    /// <summary>
    /// The positions and rotations are stored as two separate arrays under their own keys.
    /// </summary>
    [DataSerializable]
    public UnityEngine.Vector3[] splineNodesPos;
    [DataSerializable]
    public UnityEngine.Quaternion[] splineNodesRot;
    [DataSerializable]
    public float speed;

    [DataSerializable]
    public int trackId;

    public void Serialize(DataSerializer dataSerializer)
    {
        dataSerializer.Serialize("localPosition", ref localPosition);
        dataSerializer.Serialize("localRotation", ref localRotation);
        dataSerializer.Serialize("localScale", ref localScale);
        dataSerializer.Serialize("colliderCenter", ref colliderCenter);
        dataSerializer.Serialize("colliderSize", ref colliderSize);

        // The arrays go by ref like the scalars, so a read can replace the array instances these
        // fields hold.
        dataSerializer.Serialize("splineNodesPos", ref splineNodesPos);
        dataSerializer.Serialize("splineNodesRot", ref splineNodesRot);

        dataSerializer.Serialize("speed", ref speed);

        dataSerializer.Serialize("trackId", ref trackId);
    }
}
