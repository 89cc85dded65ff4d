// The start of the game: does Unity's part. It builds scene 0, runs frames of 1/60 s and reads the
// player's commands from standard input, or from the file named as its argument.
using System;
using System.IO;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		string fajl = null;
		string podaci = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Primer");
		for (int i = 0; i < args.Length; i++)
		{
			if (args[i] == "--data" && i + 1 < args.Length)
			{
				podaci = args[++i];
			}
			else
			{
				fajl = args[i];
			}
		}
		Igrac igrac = Igrac.Pokreni(podaci);
		UnityEngine.Random.InitState(Environment.TickCount);
		TextReader ulaz = fajl == null ? Console.In : new StreamReader(fajl);
		bool ponovi = fajl != null || Console.IsInputRedirected;
		string linija;
		while (!Host.QuitRequested && (linija = ulaz.ReadLine()) != null)
		{
			if (ponovi && linija.Trim().Length > 0)
			{
				Console.WriteLine("> " + linija.Trim());
			}
			igrac.Izvrsi(linija);
		}
		Host.Quit();
		return 0;
	}
}
