// Part of the small DOTween replacement: every tween here runs linear.
namespace DG.Tweening
{
	public enum Ease
	{
		Linear
	}
}
