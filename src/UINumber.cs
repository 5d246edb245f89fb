/*
 * Lays out a string as a row of images, one per character, and grows the list by cloning its first
 * entry when needed. Unused entries are hidden. The total width and tallest height are measured,
 * then images are placed left to right so that the anchor fraction of that box sits at the local
 * origin.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UINumber : MonoBehaviour
{
	public List<Image> m_listSprite;
	public Vector2 m_anchor;
	public string m_stringName;
	private float _width;
	private float _height;

	public float width
	{
		get
		{
			return this._width;
		}
	}

	public float height
	{
		get
		{
			return this._height;
		}
	}

	private void initAnichor()
	{
		float x = Mathf.Clamp01(this.m_anchor.x);
		float y = Mathf.Clamp01(this.m_anchor.y);
		this.m_anchor.Set(x, y);
	}

	public void init(string number)
	{
		if (this.m_listSprite.Count <= 0)
		{
			return;
		}
		this.initAnichor();
		this._width = 0f;
		this._height = 0f;
		for (int i = 0; i < number.Length; i++)
		{
			if (i >= this.m_listSprite.Count)
			{
				Image image = UnityEngine.Object.Instantiate<Image>(this.m_listSprite[0]);
				image.transform.parent = this.m_listSprite[0].transform.parent;
				this.m_listSprite.Add(image);
			}
			this.m_listSprite[i].transform.localScale = Vector3.one;
			this.m_listSprite[i].gameObject.SetActive(true);
			// m_stringName is a format string whose {0} receives the character, which gives the
			// sprite name for that digit.
			ImageUtil.SetSprite(this.m_listSprite[i], string.Format(this.m_stringName, number[i]));
			this.m_listSprite[i].SetNativeSize();
			this._width += this.m_listSprite[i].rectTransform.sizeDelta.x;
			this._height = Mathf.Max(this.m_listSprite[i].rectTransform.sizeDelta.y, this._height);
		}
		for (int i = number.Length; i < this.m_listSprite.Count; i++)
		{
			this.m_listSprite[i].gameObject.SetActive(false);
		}
		// For width 100 and anchor x 0.5 the row starts at -50. For height 40 and anchor y 0, the
		// image centers sit at y 20.
		float left = -this._width * this.m_anchor.x;
		float y = this._height / 2f - this._height * this.m_anchor.y;
		for (int i = 0; i < number.Length; i++)
		{
			this.m_listSprite[i].transform.localPosition = new Vector3(left + this.m_listSprite[i].preferredWidth / 2f, y);
			left = this.m_listSprite[i].transform.localPosition.x + this.m_listSprite[i].preferredWidth / 2f;
		}
	}
}
