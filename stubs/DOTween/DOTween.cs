// Stand-in for DOTween (DG.Tweening): DOMove moves a transform over its duration on the engine's simulated clock,
// SetEase picks the curve, OnComplete is called when the move ends (a duration of 0 ends on the next frame).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
	public enum Ease
	{
		Unset,
		Linear,
		OutQuad
	}

	public class Tween
	{
		internal Action onComplete;
		internal Ease ease = Ease.OutQuad;
	}

	public class Tweener : Tween
	{
		static List<Tweener> running = new List<Tweener>();
		Transform target;
		Vector3 from;
		Vector3 to;
		float duration;
		float elapsed;

		internal Tweener(Transform target, Vector3 to, float duration)
		{
			this.target = target;
			// The start position is taken at creation here; DOTween reads it when the tween starts
			// playing.
			this.from = target.position;
			this.to = to;
			this.duration = duration;
			running.Add(this);
		}

		internal static void UpdateAll(float deltaTime)
		{
			foreach (Tweener t in running.ToArray())
			{
				if (t.target == null)
				{
					running.Remove(t);
					continue;
				}
				t.elapsed += deltaTime;
				float k = t.duration <= 0 ? 1 : Mathf.Clamp(t.elapsed / t.duration, 0, 1);
				float eased = t.ease == Ease.Linear ? k : k * (2 - k);
				t.target.position = Vector3.Lerp(t.from, t.to, eased);
				if (k >= 1)
				{
					running.Remove(t);
					if (t.onComplete != null)
						t.onComplete();
				}
			}
		}

		internal static void KillAll()
		{
			running = new List<Tweener>();
		}
	}

	public static class ShortcutExtensions
	{
		public static Tweener DOMove(this Transform target, Vector3 endValue, float duration)
		{
			return new Tweener(target, endValue, duration);
		}
	}

	public static class TweenSettingsExtensions
	{
		public static T SetEase<T>(this T t, Ease ease) where T : Tween
		{
			t.ease = ease;
			return t;
		}

		public static T OnComplete<T>(this T t, Action action) where T : Tween
		{
			t.onComplete = action;
			return t;
		}
	}

	/// <summary>
	/// Empty here; DOTween's DOTweenPath component builds and plays a path tween.
	/// </summary>
	public class DOTweenPath : MonoBehaviour { }
}
