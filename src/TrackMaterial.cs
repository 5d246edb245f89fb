/// <summary>
/// Track material whose road-shoulder texture settings start as a new object rather than null.
/// </summary>
public class TrackMaterial
{
    public RoadShoulderTextureAttribute roadShoulderTexture = new RoadShoulderTextureAttribute();
}
