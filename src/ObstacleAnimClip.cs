/// <summary>
/// A serializable class with no fields, so it saves as an empty object.
/// </summary>
[System.Serializable]
public class ObstacleAnimClip
{
}
