// Stand-in for Unity's UnityEngine.SerializeField (no Unity runs here).
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}
}
