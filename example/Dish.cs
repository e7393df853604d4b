// The dish washing task's objects, under the WashindDish root (as the scripts spell it): what WashingDish,
// PlateCol and dg look up.
using UnityEngine;

public static partial class Levels
{
	static void Dish(GameObject root)
	{
		Button("faucet handle", root, -0.4f, 1.5f, root, "waterhandle");
		Art("washarrow1", root, -0.4f, 2.5f);
		Alpha(Art("washarrow2", root, -0.4f, 0.5f), 0);
		Alpha(Art("washarrow3", root, -4.5f, 0.5f), 0);
		// the sink, where dg wants the gel bottle: x -1.86 to 1.02, y -2.03 to 0.42
		Art("water", root, -0.4f, -0.8f).transform.localScale = Vector3.zero;
		Art("gel for wash", root, -0.4f, -0.8f).transform.localScale = Vector3.zero;
		Art("gel bottle", root, -10, -2.62f);
		// the dirty plates' stack; child 0 is the dirt, child 1 the foam
		for (int i = 1; i <= 5; i++)
		{
			var plate = Art("plate clean " + i, root, 3 + 0.5f * i, -3);
			plate.tag = "plates";
			Art("plate dirt " + i, plate, 0, 0);
			Alpha(Art("plate foam " + i, plate, 0, 0), 0);
			Alpha(Art("finalplate" + i, root, 1.5f * i - 1, 2.5f), 0);
		}
		// where PlateCol puts the plate: by the sponge's rectangle (x -5.51 to -3.57, y -1.47 to 0.3), then in the sink
		Make("Col1", root, -4.51f, -0.55f, typeof(BoxCollider), typeof(PlateCol));
		Make("Col2", root, -0.51f, -0.36f, typeof(BoxCollider), typeof(PlateCol));
		Art("dirt cleaner form", root, -8.46f, -3);
		foreach (var particles in new[] { "waterpar", "geldrop", "bubblespar" })
			Make(particles, root, -0.4f, 0, typeof(ParticleSystem));
	}
}
