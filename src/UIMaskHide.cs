/*
 * Resizes a RectTransform along one axis between m_start and m_final with a DOTween tween. Each
 * size change calls show, which alternately raises and lowers local z by one. In auto mode the
 * forward tween starts on enable, and the start size is restored on disable.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class UIMaskHide : MonoBehaviour
{
	public float m_delay;
	public RectTransform.Axis m_type;
	private RectTransform _rect;
	public float m_duration;
	public float m_start;
	public float m_final;
	public bool m_auto = false;
	private Tweener m_tween;
	private RectMask2D _mask;

	private RectTransform m_rect
	{
		get
		{
			if (_rect == null)
			{
				_rect = transform as RectTransform;
			}
			return _rect;
		}
	}

	private RectMask2D m_mask
	{
		get
		{
			if (_mask == null)
			{
				_mask = GetComponent<RectMask2D>();
			}
			return _mask;
		}
	}

    private bool m_isAdd = true;
	public void Awake()
	{
		// Both sizes are clamped to at least 1, e.g. 0 becomes 1.
		m_start = Mathf.Max(1, m_start);
		m_final = Mathf.Max(1, m_final);
	}

	public void initStart()
	{
		// Pausing the previous tween keeps it from overwriting the size set here.
		DOTween.Pause(m_tween);
		m_rect.SetSizeWithCurrentAnchors(m_type, m_start);
        show();
	}

	public void initFinal()
	{
		DOTween.Pause(m_tween);
		m_rect.SetSizeWithCurrentAnchors(m_type, m_final);
        show();
	}

	public Tweener init(bool isForward)
	{
		DOTween.Pause(m_tween);
		if(isForward)
		{
			initStart();
            // The forward tween waits m_delay; the reverse one below starts at once.
            m_tween = DOTween.To(v => {
                m_rect.SetSizeWithCurrentAnchors(m_type, v);
                show();
            }, m_start, m_final, m_duration).SetDelay(m_delay);
		}
		else
		{
			initFinal();
            m_tween = DOTween.To(v => {
                m_rect.SetSizeWithCurrentAnchors(m_type, v);
                show();
            }, m_final, m_start, m_duration);
		}

		return m_tween;
	}

    private void show()
    {
        // z alternates over calls, e.g. 0, 1, 0, 1, so every second call restores it. Only the
        // last call can leave a net offset.
        var v = m_rect.localPosition;
        if (m_isAdd)
        {
            v.z += 1;
        }
        else
        {
            v.z -= 1;
        }
        m_rect.localPosition = v;
        m_isAdd = !m_isAdd;
    }

	public void OnEnable()
	{
		if (m_auto)
		{
			init(true);
		}
	}

	public void OnDisable()
	{
		if (m_auto)
		{
			initStart();
		}
	}
}
