// Small working replacement for DOTween (DG.Tweening): float tweens that advance with the frames, driven from the
// Update of a hidden object, and call OnComplete at their end.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
	public static class DOTween
	{
		internal static readonly List<Tweener> tweens = new List<Tweener>();
		private static GameObject runner;

		public static Tweener To(Func<float> getter, Action<float> setter, float endValue, float duration)
		{
			if (runner == null)
			{
				runner = new GameObject("[DOTween]");
				runner.AddComponent<DOTweenComponent>();
			}
			var tweener = new Tweener(getter, setter, endValue, duration);
			tweens.Add(tweener);
			return tweener;
		}

		internal static void Clear()
		{
			tweens.Clear();
		}
	}
}
