// Scene 0: Game and SaveGame (both kept across scenes), Tutorial_main with the Loader splash, and
// the camera. With the tutorial done Tutorial_main shows the splash, whose Loader opens scene 1.
// The tutorial's own rooms, bars and pet come with the tutorial.
using UnityEngine;
using static Gradnja;

public static partial class Sceneri
{
	static void Scena0()
	{
		Kamera();
		Novi("Game", null).AddComponent<Game>();
		Novi("SaveGame", null).AddComponent<SaveGame>();
		Tutorial_main tutorijal = Novi("Tutorial_main", null).AddComponent<Tutorial_main>();
		tutorijal.Splash = Skriven("Splash", null);
		tutorijal.Splash.AddComponent<Loader>().loader_bar = Novi("loader_bar", tutorijal.Splash.transform).transform;
		tutorijal.aktivni_dugmici = new GameObject[0];
	}
}
