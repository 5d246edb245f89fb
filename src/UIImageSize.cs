/*
 * Passes a non-null Image and the configured size m_vec2Scale to GameHelper.setScaleBySize.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIImageSize : MonoBehaviour {

	public Vector2 m_vec2Scale = new Vector2(100, 100);

	public void setScale(Image im)
	{
		if(im == null) return;

		GameHelper.setScaleBySize(im, m_vec2Scale);
	}
}
