using UnityEngine;
using UnityEngine.UI;

public class ImageUtil
{
	/// <summary>
	/// Loads the sprite of that name from Resources and puts it on the image.
	/// </summary>
	public static void SetSprite(Image im, string spriteName)
	{
		im.sprite = Resources.Load<Sprite>(spriteName);
	}
}
