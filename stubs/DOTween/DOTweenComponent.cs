// Part of the small DOTween replacement: the hidden object's component that advances every tween each frame.
using UnityEngine;

namespace DG.Tweening
{
	public class DOTweenComponent : MonoBehaviour
	{
		private void Update()
		{
			foreach (Tweener tweener in DOTween.tweens.ToArray())
			{
				tweener.Step(Time.deltaTime);
			}
		}
	}
}
