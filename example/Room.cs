// The room task's objects, under the RoomClean root: what RoomClean, CollisionScript and dg look up.
using UnityEngine;

public static partial class Levels
{
	static void Room(GameObject root)
	{
		var room = root.GetComponent<RoomClean>();
		room.sackclose = Blank("sackclose");
		room.wetcloth = Blank("wetcloth");
		room.wetcleaner = Blank("wetcleaner");
		// the sack comes in from the left; the dust bin rises under dg's rectangle for the sack
		var sack = Art("sack black open", root, -10, -2.98f, typeof(BoxCollider), typeof(CollisionScript));
		Art("sack black open front", sack, 0, 0);
		for (int i = 1; i <= 9; i++)
			Art("item " + i, root, i - 2, 2).tag = "garbage";
		var bin = Art("dust bin", root, -2.2f, -8);
		Art("handkerchief", root, 10, -1, typeof(CollisionScript));
		for (int i = 1; i <= 5; i++)
		{
			var dirt = Art("dirt floor " + i, root, i <= 2 ? 2.5f * i - 3.5f : 2 * i - 6, i <= 2 ? -3.5f : -2, typeof(BoxCollider));
			dirt.tag = i <= 2 ? "dust1" : "dust2";
			// CollisionScript hides child 0 by name
			Alpha(Art("Arrow" + (i <= 2 ? i : i + 3), dirt, 0, 0.8f), 0);
		}
		var table = Button("table", root, 5.5f, 0, root, "tablebtn");
		Alpha(Art("table reverse", root, 5.5f, 0), 0);
		var balti = Art("balti", root, -2.5f, -8, typeof(BoxCollider));
		Art("cloth", root, -10, 0, typeof(BoxCollider), typeof(CollisionScript));
		var cleaner = Art("cleaner normal", root, -6.5f, -9, typeof(BoxCollider), typeof(Rigidbody));
		Make("cleanercol", cleaner, 0, -0.5f, typeof(BoxCollider), typeof(CollisionScript));
		foreach (var (arrow, near) in new[] { ("Arrow", sack), ("Arrow3", table), ("Arrow4", balti), ("Arrow5", cleaner), ("Arrow9", bin) })
			Alpha(Art(arrow, root, near.transform.localPosition.x, 1.5f), 0);
		Make("waterpar", root, -5, -2, typeof(ParticleSystem));
		Make("fixpar1", root, -4.5f, -2, typeof(ParticleSystem));
	}
}
