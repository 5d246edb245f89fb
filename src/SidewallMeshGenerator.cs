/// <summary>
/// The base sidewall generator follows the same chunk-to-chunk flow as the shoulder generator.
/// GenerateMesh compares this instance by reference with the previous chunk's generator, runs the
/// old one's end hook and this one's start hook when they differ, then always runs the per-chunk
/// build. The class also holds left and right offsets, set only through Offset, and flags for a
/// left wall, a right wall and a ceiling, which all default to false.
/// </summary>
public class SidewallMeshGenerator : IDataSerializable
{
    /// <summary>
    /// The offsets stay at zero until Offset is called.
    /// </summary>
    protected UnityEngine.Vector2 offset_left;
    protected UnityEngine.Vector2 offset_right;
    public SidewallMeshGeneratorType type = SidewallMeshGeneratorType.None;
    public bool hasLeftWall = false;
    public bool hasRightWall = false;
    public bool hasCeiling = false;

    public SidewallMeshGenerator(SidewallMeshGeneratorType type)
    {
        this.type = type;
    }
    public void Offset(UnityEngine.Vector2 left, UnityEngine.Vector2 right)
    {
        offset_left = left;
        offset_right = right;
    }
    public void GenerateMesh(MeshBuilder builder, TrackPoint[] trackPoints, TrackMaterial trackMaterial, TrackChunk chunk, TrackChunk lastChunk)
    {
        SidewallMeshGenerator lastSidewallMeshGenerator = null;
        // With no previous chunk, the previous generator is null, so only the start hook runs.
        if (lastChunk != null)
            lastSidewallMeshGenerator = lastChunk.sidewallMeshGenerator;

        SidewallMeshGenerator newSidewallMeshGenerator = this;
        if (lastSidewallMeshGenerator != newSidewallMeshGenerator)
        {
            if (lastSidewallMeshGenerator != null)
                lastSidewallMeshGenerator.OnEndGeneratorType(newSidewallMeshGenerator, builder, trackPoints, trackMaterial, chunk);

            newSidewallMeshGenerator.OnStartGeneratorType(lastSidewallMeshGenerator, builder, trackPoints, trackMaterial, chunk);
        }

        // All three protected virtuals are empty in the base class, so a None-type generator
        // produces no geometry.
        GenerateMesh(builder, trackPoints, trackMaterial, chunk);
    }
    protected virtual void OnStartGeneratorType(SidewallMeshGenerator lastSidewallMeshGenerator, MeshBuilder builder, TrackPoint[] trackPoints, TrackMaterial trackMaterial, TrackChunk chunk) { }
    protected virtual void OnEndGeneratorType(SidewallMeshGenerator newSidewallMeshGenerator, MeshBuilder builder, TrackPoint[] trackPoints, TrackMaterial trackMaterial, TrackChunk chunk) { }
    protected virtual void GenerateMesh(MeshBuilder builder, TrackPoint[] trackPoints, TrackMaterial trackMaterial, TrackChunk chunk) { }

    /// <summary>
    /// The base Serialize writes nothing, so the offsets and wall flags are not saved by this
    /// class.
    /// </summary>
    public virtual void Serialize(DataSerializer dataSerializer) { }
}
