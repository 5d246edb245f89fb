/// <summary>
/// Sidewall generator kinds; only None is declared.
/// </summary>
public enum SidewallMeshGeneratorType
{
    None
}
