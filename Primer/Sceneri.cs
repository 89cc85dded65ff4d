// The scene builders: each creates the objects that the scripts of its scene look up and read
// (Scena0.cs, Scena1*.cs; helpers in Gradnja.cs).
using UnityEngine;

public static partial class Sceneri
{
	public static void Registruj()
	{
		Host.RegisterScene(0, "Loader", Scena0);
		Host.RegisterScene(1, "glavna", Scena1);
		Host.RegisterScene(6, "Jump", Scena6);
		Host.RegisterScene(9, "JellySmash", Scena9);
	}
}
