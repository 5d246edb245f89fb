/// <summary>
/// Segment kinds; SegmentSequence uses Sequence, and None is zero.
/// </summary>
public enum SegmentType
{
    None = 0,
    Sequence = 1
}
