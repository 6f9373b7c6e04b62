/*
 * Checks that ObjectPool and TextPool hand out an inactive pooled object and return the same one
 * while it stays inactive. When every instance is active, the pool either creates another or
 * returns null, depending on expand.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PoolTests : EngineTest
{
	[Fact]
	public void ObjectPoolHandsOutAnInactiveObjectGrowsOrGivesNull()
	{
		var pooled = new GameObject("Pooled");
		var holder = new GameObject("Pool");
		// The holder stays inactive while its fields are set, because Unity runs the component's
		// Awake only once its object is active.
		holder.SetActive(false);
		ObjectPool pool = holder.AddComponent<ObjectPool>();
		pool.pooledObject = pooled;
		pool.startCount = 1;
		pool.expand = false;
		holder.SetActive(true);

		GameObject first = pool.Obtain();
		Assert.False(first.activeSelf);
		Assert.Same(first, pool.Obtain());

		first.SetActive(true);
		// The only instance is now active and expand is off, so no object is free.
		Assert.Null(pool.Obtain());

		pool.expand = true;
		GameObject second = pool.Obtain();
		Assert.False(second.activeSelf);
		Assert.NotSame(first, second);
	}

	[Fact]
	public void TextPoolHandsOutInactiveTextsUnderItsParentGrowsOrGivesNull()
	{
		var parent = new GameObject("Letters");
		var holder = new GameObject("TextPool");
		holder.SetActive(false);
		TextPool pool = holder.AddComponent<TextPool>();
		pool.pooledObject = new GameObject("Letter");
		pool.pooledObject.AddComponent<Text>();
		pool.parent = parent.transform;
		pool.startCount = 1;
		holder.SetActive(true);

		Text first = pool.Obtain();
		// Texts handed out sit under the configured parent transform.
		Assert.Same(parent.transform, first.transform.parent);
		first.gameObject.SetActive(true);
		Text second = pool.Obtain();
		Assert.NotSame(first, second);
		Assert.False(second.gameObject.activeSelf);

		second.gameObject.SetActive(true);
		pool.expand = false;
		Assert.Null(pool.Obtain());
	}
}
