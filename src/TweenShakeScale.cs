/*
 * Shakes this object's scale on each enable and every cycleTime seconds afterward, invoking
 * m_event when each shake finishes. The cached original scale is reapplied before every shake, so
 * repeated cycles start from the same size.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;

public class TweenShakeScale : MonoBehaviour
{
	public bool oneTime = false;
	public UnityEvent m_event;
	public float duration = 1.5f;
	public Vector3 strength = new Vector3(0.5f, 0.5f, 0.5f);
	public int vibrato = 7;
	public float randomess = 90;
	public float delay = 0.3f;
	public float cycleTime = 4;
	
	Vector3 m_vec3Scale = Vector3.zero;
	
	public void Awake()
	{
		if (m_vec3Scale == Vector3.zero)
		{
			m_vec3Scale = transform.localScale;
		}
	}
	
	public void OnEnable()
	{
		transform.localScale = m_vec3Scale;
		DOTween.Pause(this);
		StartCoroutine("coroutne_play");
	}
	
	private System.Collections.IEnumerator coroutne_play()
	{
		while (true)
		{
			transform.localScale = m_vec3Scale;
			transform.DOShakeScale(duration, strength, vibrato, randomess).SetDelay(delay).OnComplete(()=>{m_event.Invoke();}).SetId(this);
			// With oneTime set, the coroutine ends after starting a single shake.
			if (oneTime)
				break;
			yield return new WaitForSeconds(cycleTime);
			if (!isActiveAndEnabled)
				break;
		}
	}
}
