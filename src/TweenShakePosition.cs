/*
 * Shakes this object's local position after a short delay whenever it is enabled, repeating every
 * cycleTime seconds unless oneTime is set. Each enable first restores the cached position and
 * pauses tweens tagged with this component.
 */
using UnityEngine;
using DG.Tweening;

public class TweenShakePosition : MonoBehaviour
{
	public float delay = 0.2f;
	public float duration = 0.3f;
	public Vector3 strenth = new Vector3 (15, 15, 0);
	public int vibrato = 50;
	public float randomess = 90;
	public bool oneTime = false;
	public float cycleTime = 4;
	Vector3 position = Vector3.zero;

	public void Awake ()
	{
		if (position == Vector3.zero) {
			position = transform.localPosition;
		}
	}

	public void OnEnable ()
	{
		transform.localPosition = position;
		DOTween.Pause (this);
		StartCoroutine ("coroutne_play");
	}

	private System.Collections.IEnumerator coroutne_play ()
	{
		while (true) {
			// Pauses any earlier shake with this id before the next one starts.
			DOTween.Pause (this);
			transform.DOShakePosition (duration, strenth, vibrato, randomess).SetDelay (delay).SetId (this);
			if (oneTime)
				break;
			yield return new WaitForSeconds (cycleTime);
			if (!isActiveAndEnabled)
				break;
		}
	}
}
