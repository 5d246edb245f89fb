/// <summary>
/// A point on the road's centre line with the road's frame there.
/// </summary>
public class TrackPoint
{
    public UnityEngine.Vector3 position;
    public UnityEngine.Vector3 right; // unit vector to the road's right
    public UnityEngine.Vector3 up; // road surface normal
    public float width; // road width
}
