/*
 * Builds road-shoulder geometry chunk by chunk through an overridable generator, and maps integer
 * ids to generator instances for serialization. The public GenerateMesh compares this generator
 * with the previous chunk's. When they differ, it runs the previous generator's end hook, then
 * this one's start hook, and only then the per-chunk build, so subclasses can emit transition
 * geometry. The factory returns the Default subclass for the Default type and a plain base
 * generator of type None for anything else.
 */
using System.Collections.Generic;
public class RoadShoulderMeshGenerator : IDataSerializable
{
    public RoadShoulderMeshGeneratorType type = RoadShoulderMeshGeneratorType.None;

    public RoadShoulderMeshGenerator(RoadShoulderMeshGeneratorType type)
    {
        this.type = type;
    }

    public void GenerateMesh(MeshBuilder builder, TrackPoint[] trackPoints, TrackMaterial trackMaterial, TrackChunk chunk, TrackChunk lastChunk)
    {
        // A null lastChunk means this is the first chunk, so no end hook runs and only the start
        // hook fires.
        RoadShoulderMeshGenerator lastRoadShoulderMeshGenerator = null;
        if (lastChunk != null)
            lastRoadShoulderMeshGenerator = lastChunk.roadShoulderMeshGenerator;

        RoadShoulderMeshGenerator newRoadShoulderMeshGenerator = this;
        // The comparison is by reference, because the class does not overload the operator. Two
        // distinct generators of the same type therefore still trigger both hooks.
        if (lastRoadShoulderMeshGenerator != newRoadShoulderMeshGenerator)
        {
            if (lastRoadShoulderMeshGenerator != null)
                lastRoadShoulderMeshGenerator.OnEndGeneratorType(newRoadShoulderMeshGenerator, builder, trackPoints, trackMaterial, chunk);

            newRoadShoulderMeshGenerator.OnStartGeneratorType(lastRoadShoulderMeshGenerator, builder, trackPoints, trackMaterial, chunk);
        }

        // The per-chunk build runs after any transition hooks, whether or not the generator
        // changed.
        GenerateMesh(builder, trackPoints, trackMaterial, chunk);
    }
    /// <summary>
    /// The base hooks and the base build are empty, so a None-type generator adds no geometry.
    /// </summary>
    protected virtual void OnStartGeneratorType(RoadShoulderMeshGenerator lastRoadShoulderMeshGenerator, MeshBuilder builder, TrackPoint[] trackPoints, TrackMaterial trackMaterial, TrackChunk chunk) { }
    protected virtual void OnEndGeneratorType(RoadShoulderMeshGenerator newRoadShoulderMeshGenerator, MeshBuilder builder, TrackPoint[] trackPoints, TrackMaterial trackMaterial, TrackChunk chunk) { }
    protected virtual void GenerateMesh(MeshBuilder builder, TrackPoint[] trackPoints, TrackMaterial trackMaterial, TrackChunk chunk) { }

    /// <summary>
    /// The base writes no fields. The generator's type is recovered from the factory's integer id
    /// instead.
    /// </summary>
    public virtual void Serialize(DataSerializer dataSerializer) { }
}

public class RoadShoulderMeshGeneratorFactory: IDataSerializableFactory
{
    /// <summary>
    /// A single shared factory instance is created once and returned by Instance.
    /// </summary>
    private static RoadShoulderMeshGeneratorFactory factory = new RoadShoulderMeshGeneratorFactory();
    public static RoadShoulderMeshGeneratorFactory Instance
    {
        get
        {
            return factory;
        }
    }

    /// <summary>
    /// For example, the Default type yields the Default subclass, while None or any undefined value
    /// falls back to a base generator of type None.
    /// </summary>
    public static RoadShoulderMeshGenerator GetGenerator(RoadShoulderMeshGeneratorType type)
    {
        switch (type)
        {
            case RoadShoulderMeshGeneratorType.Default:
                return new RoadShoulderMeshGeneratorDefult();
        }
        return new RoadShoulderMeshGenerator(RoadShoulderMeshGeneratorType.None);
    }
    public int GetSerializableType(IDataSerializable data)
    {
        // The id is the enum value cast to int, so it must agree with the cast back in
        // GetInstance.
        return (int)(data as RoadShoulderMeshGenerator).type;
    }
    public IDataSerializable GetInstance(int type)
    {
        return GetGenerator((RoadShoulderMeshGeneratorType)type);
    }
    /// <summary>
    /// These display labels are keyed 0 and 1 and must track the enum values that GetGenerator
    /// handles.
    /// </summary>
    public Dictionary<int, string> GetTypes()
    {
        Dictionary<int, string> types = new Dictionary<int, string>();
            types[0] = "无";
            types[1] = "默认";
        return types;
    }
}
