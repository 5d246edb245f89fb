// Small working replacement for DOTween (DG.Tweening), not its code: the tweens that the project uses,
// ticked by the engine stand-in's frame loop in scaled time.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
	public enum Ease { OutQuad, OutElastic }

	public delegate void TweenCallback();

	public class Tweener
	{
		internal object id, target;
		float delay, duration, elapsed;
		Ease ease;
		bool started, isFrom;
		Func<Vector3> getter;
		Action<Vector3> setter;
		Vector3 start, end, shake, direction;
		int vibrato, step = -1;
		TweenCallback onStart, onComplete;
		static System.Random random = new System.Random(7);

		internal Tweener(Func<Vector3> getter, Action<Vector3> setter, Vector3 end, float duration, object target)
		{
			this.getter = getter;
			this.setter = setter;
			this.end = end;
			this.duration = duration;
			this.target = target;
			DOTween.tweens.Add(this);
		}

		/// <summary>A shake moves around the value it starts from, fading, and ends there.</summary>
		internal Tweener Shake(Vector3 strength, int vibrato)
		{
			shake = strength;
			this.vibrato = Math.Max(1, vibrato);
			return this;
		}

		public Tweener SetEase(Ease ease) { this.ease = ease; return this; }
		public Tweener SetId(object id) { this.id = id; return this; }
		public Tweener SetDelay(float delay) { this.delay = delay; return this; }
		public Tweener OnStart(TweenCallback action) { onStart = action; return this; }
		public Tweener OnComplete(TweenCallback action) { onComplete = action; return this; }

		/// <summary>Jumps to the given end value at once and tweens back to the current value.</summary>
		public Tweener From()
		{
			isFrom = true;
			start = end;
			end = getter();
			setter(start);
			return this;
		}

		/// <summary>Advances the tween; says whether it has ended.</summary>
		internal bool Tick(float deltaTime)
		{
			elapsed += deltaTime;
			if (elapsed < delay) return false;
			if (!started)
			{
				started = true;
				if (!isFrom) start = getter();
				if (onStart != null) onStart();
			}
			float p = duration <= 0 ? 1 : Mathf.Clamp01((elapsed - delay) / duration);
			setter(p >= 1 ? (shake == Vector3.zero ? end : start) : Value(p));
			if (p < 1) return false;
			if (onComplete != null) onComplete();
			return true;
		}

		Vector3 Value(float p)
		{
			if (shake == Vector3.zero) return start + (end - start) * Eased(p);
			int s = (int)(p * vibrato);
			if (s != step)
			{
				step = s;
				direction = new Vector3((float)random.NextDouble() * 2 - 1, (float)random.NextDouble() * 2 - 1, (float)random.NextDouble() * 2 - 1);
			}
			return start + Vector3.Scale(direction, shake) * (1 - p);
		}

		float Eased(float p)
		{
			if (ease == Ease.OutQuad) return p * (2 - p);
			return p <= 0 ? 0 : p >= 1 ? 1 : Mathf.Pow(2, -10 * p) * Mathf.Sin((p * 10 - 0.75f) * 2 * Mathf.PI / 3) + 1;
		}
	}

	public static class DOTween
	{
		internal static List<Tweener> tweens = new List<Tweener>();

		public static Tweener To(Action<float> setter, float startValue, float endValue, float duration)
		{
			return new Tweener(() => new Vector3(startValue, 0), v => setter(v.x), new Vector3(endValue, 0), duration, null);
		}

		/// <summary>Stops the tween itself, or every tween with this id or target; says how many.</summary>
		public static int Pause(object targetOrId)
		{
			if (targetOrId == null) return 0;
			// Matching tweens are removed here, so they never run again, unlike DOTween, where a
			// paused tween stays and can resume with Play.
			return tweens.RemoveAll(t => t == targetOrId || Equals(t.id, targetOrId) || t.target == targetOrId);
		}

		internal static void Tick(float deltaTime)
		{
			foreach (Tweener t in tweens.ToArray())
				if (tweens.Contains(t) && t.Tick(deltaTime)) tweens.Remove(t);
		}
	}

	public static class ShortcutExtensions
	{
		public static Tweener DOScale(this Transform t, Vector3 endValue, float duration)
		{
			return new Tweener(() => t.localScale, v => t.localScale = v, endValue, duration, t);
		}

		public static Tweener DOLocalMove(this Transform t, Vector3 endValue, float duration)
		{
			return new Tweener(() => t.localPosition, v => t.localPosition = v, endValue, duration, t);
		}

		/// <summary>
		/// The randomness argument is ignored here; in DOTween it limits how far each new shake
		/// direction may turn from the last.
		/// </summary>
		public static Tweener DOShakePosition(this Transform t, float duration, Vector3 strength, int vibrato, float randomness)
		{
			return new Tweener(() => t.localPosition, v => t.localPosition = v, Vector3.zero, duration, t).Shake(strength, vibrato);
		}

		public static Tweener DOShakeScale(this Transform t, float duration, Vector3 strength, int vibrato, float randomness)
		{
			return new Tweener(() => t.localScale, v => t.localScale = v, Vector3.zero, duration, t).Shake(strength, vibrato);
		}

		/// <summary>Shakes the Euler angles around the rotation that the shake starts from.</summary>
		public static Tweener DOShakeRotation(this Transform t, float duration, Vector3 strength, int vibrato, float randomness)
		{
			Quaternion rest = Quaternion.identity;
			return new Tweener(() => { rest = t.localRotation; return Vector3.zero; }, v => t.localRotation = rest * Quaternion.Euler(v), Vector3.zero, duration, t).Shake(strength, vibrato);
		}
	}
}
