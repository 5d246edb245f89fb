/*
 * Paints a row of star images with three sprites: filled below a clamped count, the extra sprite
 * below a second unclamped threshold, empty otherwise, and keeps the clamped count for readback.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class UILevelStar : MonoBehaviour
{
	public List<Image> m_listBlood;
	public Sprite m_stringBlood;
	public Sprite m_stringEmpty;
	public Sprite m_stringOther;

	private int m_bloodNumber = 0;
	private int m_bloodOther = 0;

	/// <summary>
	/// Stars below the clamped count are filled, those below other are extra, the rest empty.
	/// </summary>
	public void init(int count, int other = 0)
	{
		// A count of 7 with five images is stored as 5, and a negative count as 0.
		m_bloodNumber = Mathf.Clamp(count, 0, m_listBlood.Count);
		m_bloodOther = other;
		for (int i = 0; i < m_listBlood.Count; i++)
		{
			GameHelper.SetSpriteCustom(m_listBlood[i], i < m_bloodNumber ? m_stringBlood : m_stringEmpty);
			if (i < m_bloodNumber)
			{
				GameHelper.SetSpriteCustom(m_listBlood[i], m_stringBlood);
			}
			else if (i < other)
			{
				GameHelper.SetSpriteCustom(m_listBlood[i], m_stringOther);
			}
			else
			{
				GameHelper.SetSpriteCustom(m_listBlood[i], m_stringEmpty);
			}
		}
	}

	public int GetBloodNumber()
	{
		return m_bloodNumber;
	}

	public int GetBloodCount()
	{
		return m_listBlood.Count;
	}

	[ContextMenu("test")]
	void test()
	{
		// With three images this shows filled, extra, empty.
		init(1, 2);
	}
}
