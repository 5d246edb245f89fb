/*
 * Slides this object elastically from m_vec3From into its cached local position each time it is
 * enabled, firing the start and complete events around the move.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.Events;

public class TweenPosition : MonoBehaviour
{
	public UnityEvent m_eventStart;
	public UnityEvent m_eventComplete;

	public float delayTime = 0;
	public Vector3 m_vec3From = new Vector3 (0, -1280);
	public float duration = 0.8f;
	Vector3 m_vec3Position = Vector3.zero;

	public void OnEnable ()
	{
		init ();
	}

	public void Awake ()
	{
		if (m_vec3Position == Vector3.zero) {
			m_vec3Position = transform.localPosition;
		}
	}

	public void init ()
	{
		transform.localPosition = m_vec3Position;
		DOTween.Pause (this);
		// From() makes m_vec3From the start value and the position restored above the end value.
		transform.DOLocalMove (m_vec3From, duration).SetEase (Ease.OutElastic).SetDelay (delayTime).From ().OnComplete (()=>{m_eventComplete.Invoke();}).OnStart (()=>{m_eventStart.Invoke();}).SetId (this);
	}
}
