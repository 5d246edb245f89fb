using UnityEngine;
using UnityEngine.UI;

public class GameHelper
{
	/// <summary>
	/// Scales the image so that its rect shows at the given size.
	/// </summary>
	public static void setScaleBySize(Image im, Vector2 size)
	{
		Vector2 rect = im.rectTransform.sizeDelta;
		im.transform.localScale = new Vector3(size.x / rect.x, size.y / rect.y, 1);
	}

	public static void SetSpriteCustom(Image im, Sprite sprite)
	{
		im.sprite = sprite;
	}
}
