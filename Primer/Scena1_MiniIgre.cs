// Scene 1: the mini-games list, a slider child of the Mini_Games panel that reports a tapped
// entry's sibling index to Mini_Games_Ekran.Kliknuto_dugme: the title (child 0), the ten games
// (1..10, scenes 2..11) in the left column and the ten store pages (11..20) in the right one.
using UnityEngine;
using static Gradnja;

public static partial class Sceneri
{
	static readonly string[] miniIgre = { "Flappy", "FoodDrop", "WatchOut", "Spikes", "Jump", "Mastermind", "XO", "JellySmash", "BubbleShoot", "WolfAndEggs" };

	static void ListaMiniIgara(Transform panel)
	{
		Transform lista = Lista<Slajder_I_Kliker_Gore_Dole_Shop>(panel, "Lista").parent_od_dugmica;
		Tekst("Naslov", lista, 0f, 3f, "MINI GAMES");
		for (int i = 0; i < 20; i++)
		{
			Dugme(i < 10 ? "Igra_" + miniIgre[i] : "Prodavnica_" + (i - 9), lista, i < 10 ? -1.4f : 1.4f, 1.8f - 0.65f * (i % 10), 0f, 2.6f, 0.6f);
		}
	}
}
