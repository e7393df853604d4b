// The ironing task's objects, under the ClothIron root: what Clothiron and dg look up.
using UnityEngine;

public static partial class Levels
{
	static void Iron(GameObject root)
	{
		// the ironing board is dg's rectangle for the iron, x 0.41 to 2.89 and y -2.91 to 0.16
		Alpha(Art("clothArrow1", root, 1.65f, -1), 0);
		Art("iron", root, 5.74f, -1.65f);
		for (int i = 1; i <= 5; i++)
		{
			// the shirts fall into the basket from above; Clothiron gives their places in it
			Art("shirt in basket " + i, root, -3, 8);
			foreach (var layer in new[] { "", ".2", ".3" })
				Alpha(Art("shirtiron" + i + layer, root, 1.65f, -1.4f), 0);
			Alpha(Art("presshirt" + i + ".3", root, -5.5f, 0.3f * i - 2.5f), 0);
			// up where the camera rises to
			Alpha(Art("hanging shirt " + i, root, 3 * i - 9, 8), 0);
			// Clothiron.finalbtnFun takes 1, 2 and 3
			if (i <= 3)
				Alpha(Button("finalbtn" + i + "1", root, 0, 12.3f, root, "finalbtnFun", i), 0).GetComponent<tk2dButton>().enabled = false;
		}
		Make("Smoke", root, 1.65f, -1.4f, typeof(ParticleSystem));
		Make("fixpar", root, 1.65f, -1.4f, typeof(ParticleSystem));
		Art("dialgoue good work1", root, 100, 100);
		Make("finaltaskparticlesparent", root, 100, 100);
	}
}
