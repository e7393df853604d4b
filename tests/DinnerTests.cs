/*
 * plays the dinner task (task 4): table items are dragged group by group onto their sample spots,
 * with a wait between groups, and then the spots' tk2d sprites and alphas, the good-work dialog
 * and a final button are checked; a drop away from any spot is checked on its own.
 */
using UnityEngine;
using Xunit;

public class DinnerTests : Play
{
	static float Alpha2d(string name) => Get<tk2dSprite>(name).color.a;

	/// <summary>
	/// the name the spot shows, looked up by its spriteId in its spriteNames
	/// </summary>
	static string Sprite(string name) => Get<tk2dSprite>(name).spriteNames[Get<tk2dSprite>(name).spriteId];

	[Fact]
	public void TheBarBringsEachGroupUntilTheTableIsLaid()
	{
		Task(4);
		Do("wait 2.5", "drag dinnercloth2 sampletablecloth", "wait 2.5");
		Assert.Equal("tablecloth 2", Sprite("sampletablecloth"));
		// a placed plate is draggable again once the mouse is released
		Do("drag tableplate3 sampleplate1", "drag tableplate3 sampleplate2", "drag tableplate1 sampleplate3", "wait 2.5");
		// the first spot still shows plate 3 after that plate moved on to the second spot
		Assert.Equal(new[] { "plate 3", "plate 3", "plate 1" }, Each(3, i => Sprite("sampleplate" + i)));
		Do(Each(3, i => $"drag tablespoon{i} samplespoon{i}"));
		Do("wait 2.5");
		Do(Each(3, i => $"drag tablejuice{i} sampleglass{i}"));
		Do("wait 2.5");
		Do(Each(2, i => $"drag tablecandle{i} samplecandle{i}"));
		Do("wait 2.5");
		// (i + 1) % 2 + 1 gives 1, 2, 1, so tablechicken1 fills spots 1 and 3, which is why spot 3
		// shows chicken roast 1
		Do(Each(3, i => $"drag tablechicken{(i + 1) % 2 + 1} samplechicken{i}"));
		Do("wait 2.5");
		Do(Each(3, i => $"drag tablesalad{i} saladsample{i}"));
		Assert.All(new[] { "samplespoon3", "sampleglass3", "samplecandle2", "samplechicken3", "saladsample3" }, spot => Assert.Equal(1, Alpha2d(spot)));
		Assert.Equal("chicken roast 1", Sprite("samplechicken3"));
		Do("wait 3.5");
		Assert.Equal(Vector3.zero, Find("dialgoue good work").transform.position);
		Assert.True(Get<tk2dButton>("finalbtn2").enabled);
	}

	[Fact]
	public void AnItemOffItsSpotSnapsBackAndTheSpotHidesAgain()
	{
		Task(4);
		Do("wait 2.5", "drag dinnercloth2 3,3");
		Assert.Equal(0, Alpha2d("sampletablecloth"));
		Assert.Equal(Find("slot dinnercloth2").transform.position, Find("dinnercloth2").transform.position);
		Assert.NotNull(Get<dg>("dinnercloth1"));
	}
}
