/*
 * Plays an elastic scale pop on this object when it is enabled, optionally repeating. init
 * restores the cached scale, pauses earlier tweens tagged with this component and restarts the
 * coroutine, which animates from a fixed 0.8 scale back to the current one.
 */
using DG.Tweening;
using UnityEngine;

public class TweenPop : MonoBehaviour {
	public float delay = 0;
	public float duration = 0.8f;
	private Ease easeType = Ease.OutElastic;
	public float cycleTime = 4f;
	public bool oneTime = true;
	Vector3 m_vec3Scale = Vector3.zero;
	public bool auto = true;

	public void Awake ()
	{
		// A zero vector means no scale has been captured yet, so the starting scale is cached only
		// once.
		if (m_vec3Scale == Vector3.zero) {
			m_vec3Scale = transform.localScale;
		}
	}

	public void OnEnable ()
	{
		if (auto)
			init ();
	}

	private System.Collections.IEnumerator coroutne_play ()
	{
		while (true) {
			yield return new WaitForSeconds (delay);
			transform.DOScale (new Vector3 (0.8f, 0.8f, 1), duration).SetEase (easeType).From ().SetId (this);
			if (oneTime)
				break;
			yield return new WaitForSeconds (cycleTime);
			if (!isActiveAndEnabled)
				break;
		}
	}

	public void init (float delay)
	{
		this.delay = delay;
		init ();
	}

	public void init ()
	{
		transform.localScale = m_vec3Scale;
		DOTween.Pause (this);
		if (isActiveAndEnabled) {
			StopCoroutine ("coroutne_play");
			StartCoroutine ("coroutne_play");
		}
	}

	public void OnDisable ()
	{
		StopCoroutine ("coroutne_play");
	}
}
