/// <summary>
/// Track segment tagged with its type; the base Serialize saves and loads nothing.
/// </summary>
public class Segment : IDataSerializable
{
    public SegmentType type = SegmentType.None;

    public Segment(SegmentType type)
    {
        this.type = type;
    }

    public virtual void Serialize(DataSerializer dataSerializer) { }
}
