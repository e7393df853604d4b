/*
 * checks the main menu and the selection panel from a fresh start: the buttons slide in, rate
 * prints a store URL, more games and exit open and close their panels, play leads to the selection
 * and a task button loads level 1; a third test checks each motion effect on its own.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void ButtonsSlideInThenRateMoreGamesAndExitWork()
	{
		Do("wait 0.1");
		// at 0.1 s the button is still on its way, below its final y of -50
		Assert.InRange(Find("playbtn").transform.position.y, -599, -51);
		Do("wait 2");
		Assert.Equal(-50, Find("playbtn").transform.position.y, 2);
		Assert.All(new[] { "playbtn", "ratebtn", "morebtn" }, b => Assert.True(Get<Button>(b).enabled));
		Assert.NotNull(Get<ButtonEffect>("playbtn"));
		Assert.NotNull(Get<btneffect>("ratebtn"));
		Assert.NotNull(Get<btneffect>("morebtn"));
		Assert.NotNull(Get<jellyeffect>("title"));

		Do("click ratebtn");
		// Output is the console, which Play's constructor redirects
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=" + Application.identifier + "\n", Output);
		Do("click morebtn");
		Assert.NotNull(Find("moregames"));
		Do("click back");
		Assert.Null(Find("moregames"));

		Do("click exitbtn");
		Assert.NotNull(Find("exitpopup"));
		Assert.Contains("ads: OnExit", Output);
		Do("click cross");
		Assert.Null(Find("exitpopup"));
		Do("click exitbtn", "click tick");
		Assert.True(Player.quit);
	}

	[Fact]
	public void PlayShowsTheSelectionAndAButtonLoadsItsTaskASecondLater()
	{
		Do("wait 2", "click playbtn", "wait 0.1");
		Assert.NotNull(Find("selection"));
		Assert.Null(Find("Menu"));
		Assert.Null(Find("exitbtn"));

		Do("click selbtn5");
		Assert.NotNull(Find("loading"));
		// level 1 loads between 0.9 and 1.1 s after the click
		Do("wait 0.9");
		Assert.Equal(0, Application.loadedLevel);
		Do("wait 0.2");
		Assert.Equal(1, Application.loadedLevel);
		Assert.NotNull(Find("WashindDish"));
		Assert.All(new[] { "FridgeClean", "RoomClean", "ClothIron", "DinnerScene" }, root => Assert.Null(Find(root)));
	}

	[Fact]
	public void EachMotionEffectMovesTurnsOrScalesItsObject()
	{
		var effects = new[] { typeof(Rotation), typeof(LoopRotate), typeof(btneffect), typeof(ScaleBtnEffect), typeof(ButtonEffect), typeof(jellyeffect),
			typeof(arrowneweffect), typeof(LeftArrowEffect), typeof(rightarrow), typeof(DownArrowEffect), typeof(effect1) };
		// new GameObject(name, type) adds each effect to a fresh object at the origin
		var objects = effects.Select(effect => new GameObject(effect.Name, effect).transform).ToArray();
		Do("wait 0.2");
		foreach (var o in objects)
			Assert.True(o.position != Vector3.zero || o.eulerAngles != Vector3.zero || o.localScale != Vector3.one, o.name + " did not move");
		Assert.True(Find("LeftArrowEffect").transform.position.x > 0 && Find("rightarrow").transform.position.x < 0);
	}
}
