public enum SidewallMeshGeneratorType
{
    None
}
