// The dinner table task's objects, under the DinnerScene root: what DinnerScene and dg look up. Here the items
// and the sample spots carry tk2dSprite, as dg reads them while GameManager.dinnerscene is set.
using System.Linq;
using UnityEngine;

public static partial class Levels
{
	static void Dinner(GameObject root)
	{
		var dinner = root.GetComponent<DinnerScene>();
		// the bar brings one group at a time; each item lies in its own slot, where dg puts it back once placed
		var bar = Art("sidebar", root, -7.79f, 0);
		GameObject Group(string name, string item, int count)
		{
			var group = Make(name, bar, 0, 0);
			for (int i = 1; i <= count; i++)
				Make(item + i, Make("slot " + item + i, group, 0, 4 - 1.6f * i), 0, 0, typeof(tk2dSprite));
			group.SetActive(false);
			return group;
		}
		dinner.tablecloth = Group("tablecloth", "dinnercloth", 5);
		dinner.tableplate = Group("tableplate", "tableplate", 5);
		dinner.tablespoon = Group("tablespoon", "tablespoon", 5);
		dinner.tablejuice = Group("tablejuice", "tablejuice", 5);
		dinner.tablecandle = Group("tablecandle", "tablecandle", 5);
		dinner.tablechicken = Group("tablechicken", "tablechicken", 2);
		dinner.tablesalad = Group("tablesalad", "tablesalad", 3);
		// the sample spots on the table, hidden until an item is on its way; each knows the sprites dg asks for
		void Spots(string spot, int count, string sprite, int sprites, float y)
		{
			for (int i = 1; i <= count; i++)
			{
				var sample = Make(count == 1 ? spot : spot + i, root, 2 * i - 2, y).AddComponent<tk2dSprite>();
				sample.color = new Color(1, 1, 1, 0);
				sample.spriteNames = Enumerable.Range(1, sprites).Select(n => sprite + n).ToArray();
			}
		}
		Spots("sampletablecloth", 1, "tablecloth ", 5, 0);
		Spots("sampleplate", 3, "plate ", 5, -2.5f);
		Spots("samplespoon", 3, "spoon set ", 5, -1.5f);
		Spots("sampleglass", 3, "juice ", 5, 2.5f);
		Spots("samplecandle", 2, "candle ", 5, 1.5f);
		Spots("samplechicken", 3, "chicken roast ", 2, 0.5f);
		Spots("saladsample", 3, "salad", 3, -0.5f);
	}
}
