// Scene 0: Game and SaveGame (both kept across scenes), Zvuci, Komunikacija (with GooglePlay and a
// hidden Settings stand-in for the autosave on pause), Tutorial_main with the Loader splash, and the
// camera. With the tutorial done Tutorial_main shows the splash, whose Loader opens scene 1;
// otherwise it runs the tutorial on its own objects (Scena0_Tutorijal.cs).
using UnityEngine;
using static Gradnja;

public static partial class Sceneri
{
	static void Scena0()
	{
		Kamera();
		Novi("Game", null).AddComponent<Game>();
		Novi("SaveGame", null).AddComponent<SaveGame>();
		NoviZvuci();
		KomunikacijaBezPodesavanja();
		Tutorial_main tutorijal = Novi("Tutorial_main", null).AddComponent<Tutorial_main>();
		tutorijal.Splash = Skriven("Splash", null);
		tutorijal.Splash.AddComponent<Loader>().loader_bar = Novi("loader_bar", tutorijal.Splash.transform).transform;
		Tutorijal(tutorijal);
	}
}
