/*
 * plays the room task (task 2) through the shared Room script: nine items go into the sack, the
 * sack into the bin, two floor dirts are wiped, then the table, the cloth in the balti and three
 * dirts cleaned with the cleaner; further tests cover pause, settings, sound and music, and the
 * dialog's three buttons.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RoomTests : Play
{
	// the room played as a player plays it, from the sack's arrival to the task-complete dialog
	static readonly string[] Room = Each(9, i => $"drag \"item {i}\" \"sack black open\"")
		.Concat(new[] { "wait 3", "drag \"sack black open\" \"dust bin\"", "wait 4",
			"hold handkerchief \"dirt floor 1\" 4", "hold handkerchief \"dirt floor 2\" 4", "wait 2", "click table", "wait 3",
			"drag cloth balti", "wait 4", "drag cloth \"cleaner normal\"", "wait 1",
			"hold \"cleaner normal\" \"dirt floor 3\" 4", "hold \"cleaner normal\" \"dirt floor 4\" 4", "hold \"cleaner normal\" \"dirt floor 5\" 4", "wait 4" }).ToArray();

	/// <summary>
	/// Task restarts the game at the selection panel, so this can follow a level change within one
	/// test
	/// </summary>
	void PlayToTheEnd()
	{
		Task(2);
		Do("wait 1.5");
		Do(Room);
	}

	[Fact]
	public void TheRoomIsCleanedToTheDialog()
	{
		Task(2);
		Do("wait 1.5", "drag \"item 1\" 0,0");
		// an item dropped on an empty point returns to (-1, 2) and prints no count
		Assert.Equal(new Vector3(-1, 2), Find("item 1").transform.position);
		Assert.DoesNotContain("\n1\n", Output);
		// the first nine lines are the item drags; after them 9 is printed on its own line
		Do(Room.Take(9).ToArray());
		Assert.Contains("\n9\n", Output);
		Do(Room.Skip(9).ToArray());
		Assert.Equal("sackclose", Get<SpriteRenderer>("sack black open").sprite.name);
		// every floor dirt has faded below zero alpha
		Assert.All(Enumerable.Range(1, 5), i => Assert.True(Alpha("dirt floor " + i) < 0));
		Assert.Equal("wetcleaner", Get<SpriteRenderer>("cleaner normal").sprite.name);
		Assert.Equal(Vector3.zero, Find("dialgoue good work").transform.position);
		// the pause button is off once the dialog shows
		Assert.False(Get<tk2dButton>("button pause").enabled);
		Assert.Contains("ads: OnGameComplete", Output);
	}

	[Fact]
	public void PauseSettingsSoundMusicHomeAndReplay()
	{
		Task(2);
		Do("wait 1.5", "click \"button pause\"");
		Assert.Equal(Vector3.zero, Find("dialgoue game pause").transform.position);
		// while timeScale is 0, the drag and wait below leave the item's position and scale
		// unchanged
		Assert.Equal(0, Time.timeScale);
		Assert.False(Get<BoxCollider>("table").enabled);
		var item = Find("item 1").transform;
		var (position, scale) = (item.position, item.localScale);
		Do("drag \"item 1\" \"sack black open\"", "wait 1");
		Assert.Equal((position, scale), (item.position, item.localScale));
		Do("click \"button pause\"");
		Assert.Equal(1, Time.timeScale);
		Assert.True(Get<BoxCollider>("table").enabled);
		Assert.Equal(new Vector3(100, 100), Find("dialgoue game pause").transform.position);

		Do("click \"button settings\"");
		Assert.Equal(Vector3.zero, Find("settingdialogue").transform.position);
		Do("click \"button settings\"");
		Assert.Equal(new Vector3(100, 100), Find("settingdialogue").transform.position);

		// sound turns off the effects, music the music: a disabled source does not play
		var sources = Enumerable.Range(1, 9).Select(i => "randomsound" + i).Concat(new[] { "tasksound", "watersound", "spongesound", "gameplaysound" }).Select(Get<AudioSource>).ToArray();
		// each source is stopped and played again, and a disabled one reports that it is not
		// playing
		bool[] Playing() => sources.Select(source => { source.Stop(); source.Play(); return source.isPlaying; }).ToArray();
		Do("click \"button sound on\"");
		// with sound off only the thirteenth source, gameplaysound, plays: twelve false, then true
		Assert.Equal(Enumerable.Range(1, 13).Select(i => i == 13), Playing());
		Assert.Equal("RandomOFF", Get<SpriteRenderer>("button sound on").sprite.name);
		Do("click \"button music on\"");
		// with music off as well, none of the thirteen plays
		Assert.DoesNotContain(true, Playing());
		Assert.Equal("musicOFF", Get<SpriteRenderer>("button music on").sprite.name);
		Do("click \"button sound on\"", "click \"button music on\"");
		Assert.DoesNotContain(false, Playing());
		Assert.Equal("RandomOn", Get<SpriteRenderer>("button sound on").sprite.name);
		Assert.Equal("musicOn", Get<SpriteRenderer>("button music on").sprite.name);

		// replay and home both set timeScale back to 1 after the pause had set it to 0
		Do("click \"button pause\"", "click \"button replay\"", "wait 0.1");
		Assert.Equal((1, 1f), (Application.loadedLevel, Time.timeScale));
		Assert.NotNull(Find("RoomClean"));
		Do("click \"button pause\"", "click \"button home\"", "wait 0.1");
		Assert.Equal((0, 1f), (Application.loadedLevel, Time.timeScale));
		Assert.NotNull(Find("Menu"));
		Assert.Null(Find("selection"));
	}

	[Fact]
	public void TheDialogsButtonsComeInAndLeadToMenuSelectionOrTheTaskAgain()
	{
		PlayToTheEnd();
		for (int i = 1; i <= 3; i++)
		{
			var button = Find("finalbtn" + i);
			Assert.Equal(1, Alpha(button.name));
			Assert.True(button.GetComponent<tk2dButton>().enabled);
			// each button has come in to a local y between -2.2 and -1.7
			Assert.InRange(button.transform.localPosition.y, -2.2f, -1.7f);
		}
		Assert.NotNull(Get<LeftArrowEffect>("finalbtn1"));
		Assert.NotNull(Get<ButtonEffect>("finalbtn2"));
		Assert.NotNull(Get<rightarrow>("finalbtn3"));
		// both particle systems and the task sound run while the dialog shows
		Assert.True(Get<ParticleSystem>("finaltaskparticles1").isPlaying && Get<ParticleSystem>("finaltaskparticles2").isPlaying);
		Assert.True(Get<AudioSource>("tasksound").isPlaying);

		// finalbtn3 restarts the room, finalbtn2 opens the selection and finalbtn1 the menu;
		// PlayToTheEnd plays the room again before each
		Do("click finalbtn3", "wait 0.1");
		Assert.Equal(1, Application.loadedLevel);
		Assert.NotNull(Find("RoomClean"));
		PlayToTheEnd();
		Do("click finalbtn2", "wait 0.1");
		Assert.Equal(0, Application.loadedLevel);
		Assert.NotNull(Find("selection"));
		PlayToTheEnd();
		Do("click finalbtn1", "wait 0.1");
		Assert.NotNull(Find("Menu"));
		Assert.Null(Find("selection"));
	}
}
