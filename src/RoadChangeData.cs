/// <summary>
/// Holds the serialized state of one road change: an integer swipe direction, a local transform
/// (position, rotation, scale) and a box collider's center and size.
/// </summary>
public class RoadChangeData : IDataSerializable
{
    [DataSerializable]
    public int swipeDir;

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

    public void Serialize(DataSerializer dataSerializer)
    {
        // Each field goes through the serializer by ref under a fixed string key. The ref lets the
        // serializer assign the field when data is read, and existing saved data only matches
        // while these keys stay unchanged.
        dataSerializer.Serialize("swipeDir", ref swipeDir);
        dataSerializer.Serialize("localPosition", ref localPosition);
        dataSerializer.Serialize("localRotation", ref localRotation);
        dataSerializer.Serialize("localScale", ref localScale);
        dataSerializer.Serialize("colliderCenter", ref colliderCenter);
        dataSerializer.Serialize("colliderSize", ref colliderSize);
    }
}
