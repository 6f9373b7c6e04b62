// Part of the small DOTween replacement: the UI shortcuts the scripts call.
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
	public static class DOTweenModuleUI
	{
		public static Tweener DOAnchorPosX(this RectTransform target, float endValue, float duration)
		{
			return DOTween.To(() => target.anchoredPosition.x, x => target.anchoredPosition = new Vector2(x, target.anchoredPosition.y), endValue, duration);
		}

		public static Tweener DOFade(this Image target, float endValue, float duration)
		{
			return DOTween.To(() => target.color.a, a => target.color.a = a, endValue, duration);
		}
	}
}
