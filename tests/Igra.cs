// Test helper: starts the game from scene 0 in a temporary data folder of its own, gives it the
// player's commands through Primer and keeps what they printed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public sealed class Igra : IDisposable
{
	public readonly string Folder = Path.Combine(Path.GetTempPath(), "igra-" + Guid.NewGuid().ToString("N"));
	readonly StringWriter izlaz = new StringWriter();
	readonly TextWriter stariIzlaz = Console.Out;
	Igrac igrac;

	// The prefs are saved before the start, as a player's earlier runs would have left them.
	public Igra(params object[] prefs)
	{
		Console.SetOut(izlaz);
		Host.Output = izlaz;
		Host.Reset(Folder);
		for (int i = 0; i < prefs.Length; i += 2)
		{
			object v = prefs[i + 1];
			if (v is int)
			{
				PlayerPrefs.SetInt((string)prefs[i], (int)v);
			}
			else if (v is float)
			{
				PlayerPrefs.SetFloat((string)prefs[i], (float)v);
			}
			else
			{
				PlayerPrefs.SetString((string)prefs[i], (string)v);
			}
		}
		PlayerPrefs.Save();
		igrac = Igrac.Pokreni(Folder);
	}

	// A start in the pet house (signed in to Google Play, 7 coins of earlier rounds waiting to be
	// paid out), then the mini-game ime from the mini-games list.
	public static Igra MiniIgra(string ime, params object[] prefs)
	{
		Igra igra = new Igra(new object[] { "tutorial_zavrsen", 1, "LogovanSaGoogle", "aaa", "dodati_novcici_", 7 }.Concat(prefs).ToArray());
		igra.Radi("wait 2", "tap dugme_mini_games", "tap Igra_" + ime, "wait 1");
		return igra;
	}

	// Runs the commands and returns what they printed.
	public string Radi(params string[] komande)
	{
		int pocetak = izlaz.GetStringBuilder().Length;
		foreach (string k in komande)
		{
			igrac.Izvrsi(k);
		}
		return izlaz.ToString().Substring(pocetak);
	}

	// A new start of the app on the same data, as after closing it.
	public void PonovoPokreni()
	{
		Host.Quit();
		Host.Reset(Folder);
		igrac = Igrac.Pokreni(Folder);
	}

	public static GameObject Nadji(string putanja)
	{
		return Igrac.Nadji(putanja);
	}

	// Whether an object of that path (or name) is shown; false when it is hidden or missing.
	public static bool Aktivan(string putanja)
	{
		foreach (GameObject g in Host.Objects)
		{
			if (g.activeInHierarchy && (putanja.Contains("/") ? Igrac.Putanja(g) == putanja : g.name == putanja))
			{
				return true;
			}
		}
		return false;
	}

	public static string Tekst(string putanja)
	{
		return Igrac.Nadji(putanja).GetComponent<TextMesh>().text;
	}

	public IEnumerable<string> Log
	{
		get { return Host.Log; }
	}

	public void Dispose()
	{
		Console.SetOut(stariIzlaz);
		Host.Output = stariIzlaz;
		try
		{
			Directory.Delete(Folder, true);
		}
		catch (IOException)
		{
		}
	}
}
