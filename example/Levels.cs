// The host's levels, built in code as the Unity scenes would hold them: only the objects the scripts look up,
// named as they spell them, with the components, children, tags, colours and positions their code uses.
// Art is a blank sprite named after its object.
using System;
using UnityEngine;
using UnityEngine.UI;

public static partial class Levels
{
	public static void Build(int level)
	{
		if (level == 0)
			Menu();
		else
			Gameplay();
	}

	// level 0: the main menu, the level selection and their pop-ups
	static void Menu()
	{
		Make("Main Camera", null, 0, 0, typeof(Camera));
		var scene = Make("Scene1", null, 0, 0).AddComponent<Scene1>();
		scene.Menu = Panel("Menu", true);
		scene.Uicom1 = UI("playbtn", scene.Menu, 0, -600, scene.playbtn);
		scene.Uicom2 = UI("ratebtn", scene.Menu, -600, -200, scene.rateusbtn);
		scene.Uicom3 = UI("morebtn", scene.Menu, 600, -200, scene.morebtn);
		UI("title", scene.Menu, 0, 200, null);
		scene.Uicom4 = UI("exitbtn", null, -600, 280, scene.exitbtn);
		scene.Exitbtn = scene.Uicom4.gameObject;
		scene.targetpos1 = new Vector2(0, -50);
		scene.targetpos2 = new Vector2(-150, -200);
		scene.targetpos3 = new Vector2(150, -200);
		scene.targetpos4 = new Vector2(-400, 280);
		scene.selection = Panel("selection", false);
		Action[] choose = { scene.selbtn1, scene.selbtn2, scene.selbtn3, scene.selbtn4, scene.selbtn5 };
		for (int i = 1; i <= 5; i++)
			UI("selbtn" + i, scene.selection, 200 * i - 600, 0, choose[i - 1]);
		scene.loading_Scene = Panel("loading", false);
		scene.moreGamesCanvas = Panel("moregames", false);
		UI("back", scene.moreGamesCanvas, -400, 280, scene.Prev_morebtn);
		scene.exitPopUp = Panel("exitpopup", true);
		UI("tick", scene.exitPopUp, -100, -50, scene.tick);
		UI("cross", scene.exitPopUp, 100, -50, scene.cross);
	}

	// level 1: the object holding Scene2, what every task shares, and the five task roots, inactive
	static void Gameplay()
	{
		Make("tk2dCamera", null, 0, 0, typeof(Camera));
		var game = Make("gameplay", null, 0, 0);
		var scene = game.AddComponent<Scene2>();
		Button("button pause", null, 7.5f, 4.3f, game, "gamepause");
		Button("button settings", null, 6.3f, 4.3f, game, "settingbtn");
		var pause = Art("dialgoue game pause", null, 100, 100);
		Button("button home", pause, -1, 0, game, "home");
		Button("button replay", pause, 1, 0, game, "replay");
		var settings = Art("settingdialogue", null, 100, 100);
		Button("button sound on", settings, -1, 0, game, "randomsound");
		Button("button music on", settings, 1, 0, game, "mainsound");
		foreach (var sound in new[] { "tasksound", "watersound", "spongesound", "gameplaysound" })
			Make(sound, null, 0, 0, typeof(AudioSource));
		for (int i = 1; i <= 9; i++)
			Make("randomsound" + i, null, 0, 0, typeof(AudioSource));
		var done = Art("dialgoue good work", null, 100, 100);
		for (int i = 1; i <= 3; i++)
			Alpha(Button("finalbtn" + i, done, 2 * i - 4, 6, done, "finalbtnFun", i), 0);
		for (int i = 1; i <= 2; i++)
			Make("finaltaskparticles" + i, null, 6 * i - 9, 0, typeof(ParticleSystem));
		scene.FridgeClean = Root("FridgeClean", typeof(FridgeClean));
		scene.RoomClean = Root("RoomClean", typeof(RoomClean));
		scene.Clothiron = Root("ClothIron", typeof(Clothiron));
		scene.DinnerScene = Root("DinnerScene", typeof(DinnerScene));
		scene.Washingdish = Root("WashindDish", typeof(WashingDish));
		scene.musicOn = Blank("musicOn");
		scene.musicOFF = Blank("musicOFF");
		scene.RandomOn = Blank("RandomOn");
		scene.RandomOFF = Blank("RandomOFF");
		Fridge(scene.FridgeClean);
		Room(scene.RoomClean);
		Iron(scene.Clothiron);
		Dinner(scene.DinnerScene);
		Dish(scene.Washingdish);
	}

	static GameObject Root(string name, Type task)
	{
		var root = Make(name, null, 0, 0, task);
		root.SetActive(false);
		return root;
	}

	// a named object under the parent at local x, y
	static GameObject Make(string name, GameObject parent, float x, float y, params Type[] types)
	{
		var o = new GameObject(name, types);
		o.transform.parent = parent?.transform;
		o.transform.localPosition = new Vector3(x, y);
		return o;
	}

	// a sprite with a blank sprite named after it
	static GameObject Art(string name, GameObject parent, float x, float y, params Type[] types)
	{
		var o = Make(name, parent, x, y, types);
		o.AddComponent<SpriteRenderer>().sprite = Blank(name);
		return o;
	}

	static Sprite Blank(string name) => new Sprite { name = name };

	static GameObject Alpha(GameObject o, float alpha)
	{
		o.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, alpha);
		return o;
	}

	// a tk2d button sending the message, with its argument where there is one, to the target
	static GameObject Button(string name, GameObject parent, float x, float y, GameObject target, string message, object argument = null)
	{
		var button = Art(name, parent, x, y, typeof(BoxCollider)).AddComponent<tk2dButton>();
		button.targetObject = target;
		button.messageName = message;
		button.messageParam = argument;
		return button.gameObject;
	}

	static GameObject Panel(string name, bool active)
	{
		var panel = new GameObject(name, typeof(RectTransform));
		panel.SetActive(active);
		return panel;
	}

	// a UI object, a button where it has a click
	static RectTransform UI(string name, GameObject parent, float x, float y, Action click)
	{
		var o = Make(name, parent, x, y, typeof(RectTransform));
		if (click != null)
			o.AddComponent<Button>().onClick.AddListener(click);
		return (RectTransform)o.transform;
	}
}
