// Part of the small DOTween replacement: one tween from the getter's value at its start to the end value, linear.
using System;
using UnityEngine;

namespace DG.Tweening
{
	public class Tweener
	{
		private readonly Func<float> getter;
		private readonly Action<float> setter;
		private readonly float endValue, duration;
		private float startValue, delay, elapsed;
		private bool begun;
		private Action onComplete;

		internal Tweener(Func<float> getter, Action<float> setter, float endValue, float duration)
		{
			this.getter = getter;
			this.setter = setter;
			this.endValue = endValue;
			this.duration = duration;
		}

		/// <summary>
		/// The ease is ignored, so every tween in this stub is linear; DOTween applies the chosen
		/// ease curve.
		/// </summary>
		public Tweener SetEase(Ease ease)
		{
			return this;
		}

		public Tweener SetDelay(float delay)
		{
			this.delay = delay;
			return this;
		}

		public Tweener OnComplete(Action action)
		{
			onComplete = action;
			return this;
		}

		public void Kill()
		{
			DOTween.tweens.Remove(this);
		}

		internal void Step(float deltaTime)
		{
			elapsed += deltaTime;
			if (elapsed < delay)
			{
				return;
			}
			if (!begun)
			{
				begun = true;
				startValue = getter();
			}
			float progress = duration > 0 ? Mathf.Clamp01((elapsed - delay) / duration) : 1;
			setter(startValue + (endValue - startValue) * progress);
			if (progress >= 1)
			{
				Kill();
				onComplete?.Invoke();
			}
		}
	}
}
