/// <summary>
/// One piece of track; each generator compares its own instance with the previous chunk's.
/// </summary>
public class TrackChunk
{
    public RoadShoulderMeshGenerator roadShoulderMeshGenerator;
    public SidewallMeshGenerator sidewallMeshGenerator;
}
