using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// the engine stand-in is one static world
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// a test plays the game as the host does: the main menu at a fresh start, then typed commands
public abstract class Play
{
	readonly StringWriter output = new StringWriter();

	protected Play()
	{
		Console.SetOut(output);
		Scene1.menucheck = false;
		Scene1.loading = false;
		Player.PhysicsSteps = 1;
		Host.Start();
	}

	protected string Output => output.ToString();

	// any script exception fails the test
	protected void Do(params string[] lines)
	{
		foreach (var line in lines)
		{
			Host.Do(line);
			Assert.Empty(Player.Errors);
		}
	}

	// the command for each of 1 to count; a command may hold several lines
	protected static string[] Each(int count, Func<int, string> command) => Enumerable.Range(1, count).SelectMany(i => command(i).Split('\n')).ToArray();

	protected static GameObject Find(string name) => GameObject.Find(name);

	protected static T Get<T>(string name) where T : class => Find(name).GetComponent<T>();

	protected static float Alpha(string name) => Get<SpriteRenderer>(name).color.a;

	// chooses the task on the selection panel and waits for level 1
	protected void Task(int task)
	{
		Scene1.menucheck = true;
		Host.Start();
		Do("click selbtn" + task, "wait 1.2");
	}
}
