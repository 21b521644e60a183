/*
 * Checks two components on their own, on fresh objects: a type-1 transition deactivates itself
 * between 40 and 44 frames, and initPosi puts back its set local position when its object is
 * deactivated.
 */
using UnityEngine;
using Xunit;

public class FrameLoopTests : EngineTest
{
	[Fact]
	public void TransitionOfType1HidesItselfAfterItsTime()
	{
		var go = new GameObject("transition");
		go.AddComponent<transitions>().type = 1;
		Frames(40);
		Assert.True(go.activeSelf);
		Frames(4);
		Assert.False(go.activeSelf);
	}

	[Fact]
	public void InitPosiPutsItsObjectBackWhenDeactivated()
	{
		var go = new GameObject("posi");
		var posi = go.AddComponent<initPosi>();
		posi.posiX = 3;
		posi.posiY = -2;
		// Moved away from (3, -2) so that the reset shows.
		go.transform.localPosition = new Vector3(7, 7, 0);
		Frames(1);
		go.SetActive(false);
		Assert.Equal(3f, go.transform.localPosition.x);
		Assert.Equal(-2f, go.transform.localPosition.y);
	}
}
