/*
 * plays the fridge task (task 1): the door is opened, nine old items are binned, nine dirts are
 * scrubbed and foamed, nine new items are placed and the door is closed; further tests cover the
 * wrong bin, pause and settings, and the foam at three physics steps.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class FridgeTests : Play
{
	[Fact]
	public void TheFridgeIsEmptiedCleanedRefilledAndClosed()
	{
		Task(1);
		Do("click \"fridge door base left\"", "wait 1.5");
		Assert.Equal(Vector3.zero, Find("fridgeinner").transform.position);
		// 2 - i % 2 sends odd items to bin1 and even ones to bin2, e.g. item 2 goes to 2 - 0 =
		// bin2
		Do(Each(9, i => $"drag olditems{i} bin{2 - i % 2}"));
		Do("wait 7");
		Assert.All(Enumerable.Range(1, 9), i => Assert.Null(Find("olditems" + i)));
		Do(Each(9, i => $"hold \"bottle dirt cleaner\" dirt{i} 4"));
		// the bubbles are checked above an alpha of 1, not equal to it
		Assert.All(Enumerable.Range(1, 9), i => Assert.True(Alpha("dirtbubbles" + i) > 1));
		Do("wait 2.5");
		Do(Each(9, i => $"hold fridgefoam dirt{i} 4"));
		Assert.All(Enumerable.Range(1, 9), i => Assert.True(Alpha("dirt" + i) < 0));
		Do("wait 3");
		Do(Each(9, i => $"drag newitem{i} newitemshint{i}\nwait 1.2"));
		Assert.All(Enumerable.Range(1, 9), i => Assert.Equal(1, Alpha("newitemshint" + i)));
		Do("wait 2.5", "click \"fridge door base right\"", "wait 3");
		Assert.Equal(new Vector3(100, 100), Find("fridgeinner").transform.position);
		Assert.Equal(Vector3.zero, Find("dialgoue good work").transform.position);
		Assert.True(Get<tk2dButton>("finalbtn1").enabled);
	}

	[Fact]
	public void WrongBinPauseAndSettingsKeepTheFridgeAsItIs()
	{
		Task(1);
		Do("click \"button pause\"");
		// while paused the door's collider is off, so the next click leaves fridgeinner at (100,
		// 100)
		Assert.False(Get<BoxCollider>("fridge door base left").enabled);
		Do("click \"fridge door base left\"", "click \"button pause\"");
		Assert.Equal(new Vector3(100, 100), Find("fridgeinner").transform.position);
		Do("click \"button settings\"");
		Assert.False(Get<BoxCollider>("bin1").enabled || Get<BoxCollider>("bin2").enabled);
		Do("click \"button settings\"");
		Assert.True(Get<BoxCollider>("bin1").enabled && Get<BoxCollider>("bin2").enabled);

		// olditems2 is even, so bin1 is the wrong bin: the item returns to (-2.5, 0.8) and keeps
		// its dg component
		Do("click \"fridge door base left\"", "wait 1.5", "drag olditems2 bin1");
		Assert.Equal(new Vector3(-2.5f, 0.8f), Find("olditems2").transform.position);
		Assert.NotNull(Get<dg>("olditems2"));
	}

	[Fact]
	public void AtALowFrameRateTheFoamCountsEachDirtOnce()
	{
		Task(1);
		// set after Task; Play's constructor puts it back to 1 for each test
		Player.PhysicsSteps = 3;
		Do("click \"fridge door base left\"", "wait 1.5");
		Do(Each(9, i => $"drag olditems{i} bin{2 - i % 2}"));
		Do("wait 7");
		Do(Each(9, i => $"hold \"bottle dirt cleaner\" dirt{i} 4"));
		Do("wait 2.5");
		Do(Each(8, i => $"hold fridgefoam dirt{i} 4"));
		// the foam keeps its dg component until the ninth dirt
		Assert.NotNull(Get<dg>("fridgefoam"));
		Do("hold fridgefoam dirt9 4");
		Assert.Null(Get<dg>("fridgefoam"));
	}
}
