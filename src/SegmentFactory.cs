/*
 * A singleton factory that converts Segment objects to integer type ids and back for the
 * serializer. GetInstance casts the id to SegmentType and asks GetGenerator for a fresh instance.
 * A Sequence id gives a SegmentSequence, and every other value gives a plain Segment of type None.
 */
using System.Collections.Generic;
public class SegmentFactory : IDataSerializableFactory
{
    private static SegmentFactory factory = new SegmentFactory();
    public static SegmentFactory Instance
    {
        get
        {
            return factory;
        }
    }

    public static Segment GetGenerator(SegmentType type)
    {
        switch (type)
        {
            case SegmentType.Sequence:
                return new SegmentSequence();
        }
        // An undefined or None id still returns a usable object rather than null.
        return new Segment(SegmentType.None);
    }
    public int GetSerializableType(IDataSerializable data)
    {
        // The id written here is the enum value itself and is read back through GetInstance.
        return (int)(data as Segment).type;
    }
    public IDataSerializable GetInstance(int type)
    {
        return GetGenerator((SegmentType)type);
    }
    public Dictionary<int, string> GetTypes()
    {
        // Labels are keyed by the same ints as SegmentType and need updating when a type is added.
        Dictionary<int, string> types = new Dictionary<int, string>();
            types[0] = "无";
            types[1] = "序列";
        return types;
    }
}
