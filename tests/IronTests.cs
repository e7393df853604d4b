/*
 * plays the ironing task (task 3): five shirts are ironed on the board, pressed and hung, then the
 * dialog's replay button is clicked; a second test checks drops and ironing away from the board.
 */
using UnityEngine;
using Xunit;

public class IronTests : Play
{
	[Fact]
	public void FiveShirtsAreIronedAndHungThenTheDialogsButtonReplays()
	{
		Task(3);
		Do("wait 3.5");
		Do(Each(5, i => $"drag \"shirt in basket {i}\" shirtiron{i}\nwait 1.2\nrub iron shirtiron{i} 210\nwait 1.5\ndrag shirtiron{i}.3 presshirt{i}.3\nwait 0.3"));
		Assert.All(Each(5, i => $"presshirt{i}.3"), shirt => Assert.Equal(1, Alpha(shirt)));
		Do("wait 3");
		// the camera has moved up to y 5.08, to three decimals
		Assert.Equal(5.08f, Find("tk2dCamera").transform.position.y, 3);
		Do(Each(5, i => $"drag presshirt{i}.3 \"hanging shirt {i}\""));
		Assert.All(Each(5, i => $"hanging shirt {i}"), shirt => Assert.NotNull(Get<effect1>(shirt)));
		Do("wait 3");
		Assert.Equal(new Vector3(-0.15f, 5), Find("dialgoue good work1").transform.position);
		// finalbtn11, finalbtn21 and finalbtn31, the buttons whose names end in 1
		Assert.All(Each(3, i => $"finalbtn{i}1"), button => Assert.True(Get<tk2dButton>(button).enabled));
		Assert.True(Get<AudioSource>("tasksound").isPlaying);
		Do("click finalbtn31", "wait 0.1");
		Assert.Equal(1, Application.loadedLevel);
		Assert.NotNull(Find("ClothIron"));
	}

	[Fact]
	public void IroningOffTheBoardDoesNothingAndAShirtOffItsPlaceSnapsBack()
	{
		Task(3);
		Do("wait 3.5", "drag \"shirt in basket 1\" 0,2");
		Assert.Equal(new Vector3(-0.05f, -0.08f), Find("shirt in basket 1").transform.position);
		// at 5.74,2 the iron is off the shirt, so the alpha stays 0; 20 of rubbing on the shirt
		// brings it to about 0.2
		Do("drag \"shirt in basket 1\" shirtiron1", "wait 1.2", "rub iron 5.74,2 20");
		Assert.Equal(0, Alpha("shirtiron1.2"));
		Do("rub iron shirtiron1 20");
		Assert.InRange(Alpha("shirtiron1.2"), 0.15f, 0.25f);
	}
}
