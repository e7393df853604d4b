// The host: what the Unity player does for the game. It builds each level's objects (Levels), runs frames and
// passes on the mouse, as the typed commands say.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
	// frames a drag takes to reach its target
	const int Steps = 5;
	static readonly Dictionary<string, int> Arguments = new Dictionary<string, int> { ["wait"] = 1, ["show"] = 1, ["click"] = 1, ["drag"] = 2, ["rub"] = 3, ["hold"] = 3 };

	// the game as it starts: the main menu
	public static void Start()
	{
		Application.identifier = "com.kidsgames.housecleaning";
		Player.Build = Levels.Build;
		Player.Errors.Clear();
		Time.timeScale = 1;
		Player.Load(0);
	}

	// one command: click NAME, drag NAME TARGET, rub NAME TARGET N, hold NAME TARGET S, wait S, show NAME
	public static void Do(string line)
	{
		var words = Regex.Matches(line, "\"([^\"]*)\"|\\S+").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToArray();
		if (words.Length == 0)
			return;
		if (!Arguments.TryGetValue(words[0], out var count) || count != words.Length - 1)
		{
			Console.WriteLine("unknown command: " + line);
			return;
		}
		if (words[0] == "wait")
		{
			Player.Run(Number(words[1]));
			return;
		}
		var target = GameObject.Find(words[1]);
		if (words[0] == "show")
			Show(target ?? Player.Objects.FirstOrDefault(o => o.name == words[1]), words[1]);
		else if (target == null)
			Console.WriteLine($"no active object \"{words[1]}\"");
		else if (words[0] == "click")
			Gesture(target, target.transform.position, 0, 0, 0);
		else
		{
			var to = Place(words[2]);
			if (to == null)
				Console.WriteLine($"no active object \"{words[2]}\"");
			else
				Gesture(target, to.Value, Steps, words[0] == "rub" ? (int)Number(words[3]) : 0, words[0] == "hold" ? Number(words[3]) : 0);
		}
	}

	// press on the object, move onto the point in steps, rub back and forth, stay, release: a frame each
	static void Gesture(GameObject target, Vector3 to, int steps, int rubs, float seconds)
	{
		var from = target.transform.position;
		Player.Press(target);
		Player.Frame();
		for (int i = 1; i <= steps; i++)
		{
			Player.Aim(from + (to - from) * ((float)i / steps));
			Player.Frame();
		}
		for (int i = 0; i < rubs; i++)
		{
			Player.Aim(to + new Vector3(0.1f, 0));
			Player.Frame();
			Player.Aim(to);
			Player.Frame();
		}
		Player.Run(seconds);
		Player.Release();
		Player.Frame();
	}

	// a NAME or X,Y in world units
	static Vector3? Place(string word)
	{
		var xy = word.Split(',');
		if (xy.Length == 2 && float.TryParse(xy[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var x) && float.TryParse(xy[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var y))
			return new Vector3(x, y);
		return GameObject.Find(word)?.transform.position;
	}

	static float Number(string word) => float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out var n) ? n : 0;

	static void Show(GameObject o, string name)
	{
		if (o == null)
		{
			Console.WriteLine($"no object \"{name}\"");
			return;
		}
		var sprite = o.GetComponent<SpriteRenderer>();
		var sprite2d = o.GetComponent<tk2dSprite>();
		var collider = o.GetComponent<Collider>();
		var button = (Behaviour)o.GetComponent<tk2dButton>() ?? o.GetComponent<Button>();
		Console.WriteLine($"{name}: active {o.activeInHierarchy}, position {o.transform.position}, scale {o.transform.localScale}"
			+ $", alpha {(sprite ? sprite.color.a : sprite2d ? sprite2d.color.a : 1):0.##}"
			+ $", sprite {(sprite ? sprite.sprite?.name : sprite2d ? sprite2d.spriteNames.ElementAtOrDefault(sprite2d.spriteId) : null) ?? "none"}"
			+ $", collider {(collider ? collider.enabled.ToString() : "none")}, button {(button ? button.enabled.ToString() : "none")}");
	}
}
