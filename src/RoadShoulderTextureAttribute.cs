/// <summary>
/// Texture settings for a road shoulder: the atlas rect, the shoulder's width and angle to the road
/// surface, the tiling length, and X/Y flip flags.
/// </summary>
[System.Serializable]
public class RoadShoulderTextureAttribute
{
    public UnityEngine.Rect textureRect;
    public float shoulderWidth; // 路肩宽度
    public float angle; // 路肩与路面产生的角度
    public float textureLen = 32;
    public bool isFlipX = false;
    public bool isFlipY = false;
}
