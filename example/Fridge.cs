// The fridge task's objects, under the FridgeClean root: what FridgeClean, FridgeCol and dg look up.
using UnityEngine;

public static partial class Levels
{
	static void Fridge(GameObject root)
	{
		// the left door shows when open
		Alpha(Button("fridge door base left", root, -1, 0, root, "fridgeopen"), 0);
		Art("fridgearrow0", root, -1, 1.5f);
		Button("fridge door base right", root, 1, 0, root, "fridgeclose");
		foreach (var arrow in new[] { "fridgearrow1", "fridgearrow2", "fridgearrow15", "fridgearrowhint", "fridgebubbleshint" })
			Alpha(Art(arrow, root, 0, 3), 0);
		// what the open fridge shows: old items and new items' hints on the left shelves, dirt on the right ones
		var inner = Make("fridgeinner", root, 100, 100);
		for (int i = 1; i <= 9; i++)
		{
			float x = 1.5f * ((i - 1) % 3), y = 0.8f + 1.5f * ((i - 1) / 3);
			Art("olditems" + i, inner, x - 4, y).tag = i % 2 == 1 ? "Bin1" : "Bin2";
			Alpha(Art("newitemshint" + i, inner, x - 4, y), 0);
			var dirt = Art("dirt" + i, inner, x + 0.5f, y, typeof(BoxCollider));
			dirt.tag = "dirt";
			// the bubbles, then the arrow that dg puts on its parent and FridgeCol hides by name
			Alpha(Art("dirtbubbles" + i, dirt, 0, 0), 0);
			Art("fridgeArrow" + (10 + i), dirt, 100, 100);
		}
		// the bins rise under where FridgeCol drops the items
		Art("bin1", root, 1.33f, -8, typeof(BoxCollider), typeof(FridgeCol));
		Art("bin2", root, 4, -8, typeof(BoxCollider), typeof(FridgeCol));
		var bottle = Art("bottle dirt cleaner", root, 10, -1.66f);
		Make("bottlecol", bottle, 0, 0.3f, typeof(BoxCollider), typeof(FridgeCol));
		Art("fridgefoam", root, -10, -2.5f, typeof(FridgeCol));
		foreach (var particles in new[] { "fridgebubblesparhint", "fridgebubblespar", "fridgefoambubblespar", "fridgepar" })
			Make(particles, root, 0, 0, typeof(ParticleSystem));
		// the bag rises with the new items inside; each comes up out of it in turn
		var bag = Art("shopping bag", root, 6, -8);
		for (int i = 1; i <= 9; i++)
			Art("newitem" + i, bag, 0, 0);
	}
}
