/*
 * Shakes this object's local rotation, by default around the z axis, after a delay on each enable.
 * It repeats every cycleTime seconds until oneTime is set or the component is disabled.
 */
using UnityEngine;
using DG.Tweening;

public class TweenShakeRotation : MonoBehaviour
{
	public float delay = 0.2f;
	public float duration = 0.3f;
	public Vector3 strength = new Vector3(0, 0, 45);
	public int vibrato = 50;
	public float randomess = 90;
	public float cycleTime = 4;
	public bool oneTime = false;
	Quaternion rotation = Quaternion.Euler(Vector3.zero);

	public void Awake ()
	{
		// An identity rotation counts as not yet cached, so the current rotation is captured once
		// here.
		if (rotation == Quaternion.Euler(Vector3.zero)) {
			rotation = transform.localRotation;
		}
	}

	public void OnEnable ()
	{
		transform.localRotation = rotation;
		DOTween.Pause (this);
		StartCoroutine ("coroutne_play");
	}

	private System.Collections.IEnumerator coroutne_play ()
	{
		while (true) {
			DOTween.Pause (this);
			transform.DOShakeRotation (duration, strength, vibrato, randomess).SetDelay (delay).SetId (this);
			if (oneTime)
				break;
			yield return new WaitForSeconds (cycleTime);
			if (!isActiveAndEnabled)
				break;
		}
	}

}
