// The scene builders: each creates the objects that the scripts of its scene look up and read
// (Scena0.cs, Scena1*.cs; helpers in Gradnja.cs).
using UnityEngine;

public static partial class Sceneri
{
	public static void Registruj()
	{
		Host.RegisterScene(0, "Loader", Scena0);
		Host.RegisterScene(1, "glavna", Scena1);
		Host.RegisterScene(2, "Flappy", Scena2);
		Host.RegisterScene(3, "FoodDrop", Scena3);
		Host.RegisterScene(4, "WatchOut", Scena4);
		Host.RegisterScene(5, "Spikes", Scena5);
		Host.RegisterScene(6, "Jump", Scena6);
		Host.RegisterScene(7, "Mastermind", Scena7);
		Host.RegisterScene(9, "JellySmash", Scena9);
		Host.RegisterScene(10, "BubbleShoot", Scena10);
		Host.RegisterScene(11, "WolfAndEggs", Scena11);
	}
}
