/// <summary>
/// A segment whose type is always Sequence, with no fields of its own.
/// </summary>
public class SegmentSequence : Segment
{
    public SegmentSequence() : base(SegmentType.Sequence)
    {
    }
}
