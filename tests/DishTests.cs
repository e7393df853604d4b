/*
 * plays the dish task (task 5): the faucet, gel into the water, then each plate through Col1, the
 * sponge, Col2 and its rack spot; a plate dropped off the sink is checked on its own.
 */
using UnityEngine;
using Xunit;

public class DishTests : Play
{
	[Fact]
	public void FivePlatesAreWashedRinsedAndRacked()
	{
		Task(5);
		Do("click \"faucet handle\"", "wait 6");
		Assert.Equal(new Vector3(1, 1), Find("water").transform.localScale);
		Do("drag \"gel bottle\" water", "wait 6.5");
		Assert.True(Alpha("gel for wash") < 1);
		// Each splits a plate's seven lines apart, so each plate finishes before the next one
		// starts
		Do(Each(5, i => $"drag \"plate clean {i}\" Col1\nwait 1.5\nrub \"dirt cleaner form\" \"plate clean {i}\" 110\nwait 1.5\n"
			+ $"drag \"plate clean {i}\" Col2\nwait 8.5\ndrag \"plate clean {i}\" finalplate{i}"));
		Assert.All(Each(5, i => "finalplate" + i), plate => Assert.Equal(1, Alpha(plate)));
		Assert.All(Each(5, i => "plate dirt " + i), dirt => Assert.True(Alpha(dirt) < 0.1f));
		Do("wait 3");
		Assert.Equal(Vector3.zero, Find("dialgoue good work").transform.position);
		Assert.True(Get<tk2dButton>("finalbtn3").enabled);
	}

	[Fact]
	public void APlateOffTheSinkSnapsBackAndTheSpongeStaysAway()
	{
		Task(5);
		Do("click \"faucet handle\"", "wait 6", "drag \"gel bottle\" water", "wait 6.5", "drag \"plate clean 1\" 0,2", "wait 1.5");
		Assert.Equal(new Vector3(3.5f, -3), Find("plate clean 1").transform.position);
		// the sponge is still at (-8.46, -3) and was not moved to the plate
		Assert.Equal(new Vector3(-8.46f, -3), Find("dirt cleaner form").transform.position);
	}
}
