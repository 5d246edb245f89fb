/// <summary>
/// Shoulder generator kinds; Default (1) is what RoadShoulderMeshGeneratorDefult passes to its
/// base.
/// </summary>
public enum RoadShoulderMeshGeneratorType
{
    None = 0,
    Default = 1
}
