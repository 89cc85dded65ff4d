// The player's commands (DESIGN.md, "The start"): each one feeds input to the engine, runs frames and
// prints what changed (the scene, PlayerPrefs, the texts on screen). Tests drive the game through it too.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Igrac turns text commands into input for Host and reports what each one changed. Pokreni resets
/// Host, restores every static field, registers the scene builders, loads scene 0 and runs one
/// frame. Izvrsi then snapshots PlayerPrefs and the visible texts, lets Komanda feed mouse, touch,
/// key, tilt or time to Host along with the frames after it, and prints the differences. Objects
/// are named through Nadji, which throws PogresnaKomanda so that a bad argument prints a message
/// instead of stopping the run. The pointer position is kept between commands, so press, drag and
/// release form one gesture.
/// </summary>
public class Igrac
{
	/// <summary>
	/// The last screen point the mouse was moved to; drag interpolates from here.
	/// </summary>
	Vector2 pokazivac;

	public static Igrac Pokreni(string podaci)
	{
		Host.Reset(podaci);
		// Runs after Host.Reset and before any scene loads, so on the first call the values are
		// recorded before any game script has run.
		ResetujStatike();
		Sceneri.Registruj();
		Host.LoadScene(0);
		Host.Frame();
		return new Igrac();
	}

	/// <summary>
	/// The start value of each writable static field, keyed by field; null until the first Pokreni.
	/// </summary>
	static Dictionary<FieldInfo, object> pocetne;

	// Puts every static field of the game back to its start value, as a new start of the app would.
	// The start values are read at the first start, before any script runs (a type initializer
	// invoked again does not run again); arrays are copied, since scripts fill them in place.
	static void ResetujStatike()
	{
		bool prvi = pocetne == null;
		if (prvi)
		{
			pocetne = new Dictionary<FieldInfo, object>();
		}
		foreach (Type t in typeof(Komunikacija).Assembly.GetTypes())
		{
			// Open generic types have no static storage of their own to read or write.
			if (t.IsGenericTypeDefinition)
			{
				continue;
			}
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			{
				// Const and readonly fields keep what their declaration or type initializer gave
				// them.
				if (f.IsLiteral || f.IsInitOnly)
				{
					continue;
				}
				if (prvi)
				{
					pocetne[f] = Kopija(f.GetValue(null));
				}
				else
				{
					f.SetValue(null, Kopija(pocetne[f]));
				}
			}
		}
	}

	static object Kopija(object o)
	{
		// Clone is shallow: an int[] comes back with its start numbers, but an array of objects
		// shares the same elements.
		Array niz = o as Array;
		return niz != null ? niz.Clone() : o;
	}

	public void Izvrsi(string linija)
	{
		// Splits into at most two parts, so everything after the command word stays one argument,
		// spaces included. A line starting with # is ignored.
		string[] reci = linija.Trim().Split(new char[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
		if (reci.Length == 0 || reci[0].StartsWith("#"))
		{
			return;
		}
		string arg = reci.Length > 1 ? reci[1].Trim() : "";
		int scena = Application.loadedLevel;
		// Both snapshots are taken before the command, so the report lists only what this command
		// changed.
		Dictionary<string, object> prefs = new Dictionary<string, object>(PlayerPrefs.Entries);
		Dictionary<string, string> tekstovi = Tekstovi();
		try
		{
			if (!Komanda(reci[0].ToLowerInvariant(), arg))
			{
				Console.WriteLine("unknown command: " + reci[0]);
				return;
			}
		}
		catch (PogresnaKomanda e)
		{
			Console.WriteLine(e.Message);
			return;
		}
		if (Application.loadedLevel != scena)
		{
			Console.WriteLine("scene " + Application.loadedLevel + " (" + Application.loadedLevelName + ")");
		}
		List<string> promene = new List<string>();
		foreach (KeyValuePair<string, object> par in PlayerPrefs.Entries)
		{
			object staro;
			// A key is reported when it is new or its value differs by Equals. A key that has
			// disappeared is not listed.
			if (!prefs.TryGetValue(par.Key, out staro) || !Equals(staro, par.Value))
			{
				promene.Add("prefs " + par.Key + " = " + par.Value);
			}
		}
		// The first start writes the whole dress-up table: that many keys are told by their count.
		Console.Write(promene.Count > 30 ? "prefs: " + promene.Count + " keys written\n" : string.Concat(promene.Select(p => p + "\n")));
		// After a scene change every text path would look new, so texts are compared only within
		// the same scene.
		if (Application.loadedLevel == scena)
		{
			foreach (KeyValuePair<string, string> par in Tekstovi())
			{
				string staro;
				if (!tekstovi.TryGetValue(par.Key, out staro) || staro != par.Value)
				{
					Console.WriteLine("text " + par.Key + " = \"" + par.Value + "\"");
				}
			}
		}
	}

	bool Komanda(string komanda, string arg)
	{
		switch (komanda)
		{
			case "tap":
				Pomeri(Nadji(arg));
				Host.MouseDown();
				Host.Frame();
				Host.MouseUp();
				Host.Frame();
				Host.Frame();
				return true;
			case "press":
				Pomeri(Nadji(arg));
				Host.MouseDown();
				Host.Frame();
				return true;
			case "drag":
				Vector2 od = pokazivac;
				Vector2 cilj = TackaNaEkranu(Nadji(arg));
				// Ten steps, one frame each. From (0, 0) to (100, 200), step 3 lands at (30, 60).
				for (int i = 1; i <= 10; i++)
				{
					pokazivac = Vector2.Lerp(od, cilj, i / 10f);
					Host.MouseMove(pokazivac);
					Host.Frame();
				}
				return true;
			case "release":
				if (arg.Length > 0)
				{
					Pomeri(Nadji(arg));
				}
				Host.MouseUp();
				Host.Frame();
				Host.Frame();
				return true;
			case "touch":
				Vector2 t = TackaNaEkranu(Nadji(arg));
				Host.Touch(0, t, TouchPhase.Began);
				Host.Frame();
				Host.Touch(0, t, TouchPhase.Ended);
				Host.Frame();
				return true;
			case "key":
				// "back" stands for Escape, the key Unity reports for the Android back button. Any
				// other name is parsed case-insensitively, so "space" gives KeyCode.Space.
				KeyCode k = KeyCode.Escape;
				if (!arg.Equals("back", StringComparison.OrdinalIgnoreCase) && !Enum.TryParse(arg, true, out k))
				{
					throw new PogresnaKomanda("no key " + arg);
				}
				Host.KeyDown(k);
				Host.Frame();
				Host.KeyUp(k);
				Host.Frame();
				return true;
			case "tilt":
				// Parsed with the invariant culture, so "0.5" reads the same on every machine.
				Host.Tilt(new Vector3(float.Parse(arg, CultureInfo.InvariantCulture), 0f, -1f));
				Host.Frame();
				return true;
			case "type":
				if (!TouchScreenKeyboard.Type(arg))
				{
					Console.WriteLine("no keyboard is open");
				}
				Host.Frame();
				return true;
			case "wait":
				Host.Run(float.Parse(arg, CultureInfo.InvariantCulture));
				return true;
			case "pause":
				Host.Pause(true);
				Host.Frame();
				return true;
			case "resume":
				Host.Pause(false);
				Host.Frame();
				return true;
			case "send":
				// send PATH METHOD [ARG]: the argument is always passed as a string, empty when
				// none is given.
				string[] delovi = arg.Split(new char[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
				Nadji(delovi[0]).SendMessage(delovi[1], delovi.Length > 2 ? delovi[2] : "");
				Host.Frame();
				return true;
			case "show":
				// With no argument, every active root is printed.
				foreach (GameObject g in arg.Length > 0 ? new GameObject[] { Nadji(arg) } : Koreni())
				{
					Prikazi(g, 0);
				}
				return true;
			case "prefs":
				foreach (KeyValuePair<string, object> par in PlayerPrefs.Entries.OrderBy(p => p.Key, StringComparer.Ordinal))
				{
					// An argument must match a key exactly, not as a prefix.
					if (arg.Length == 0 || par.Key == arg)
					{
						Console.WriteLine(par.Key + " = " + par.Value);
					}
				}
				return true;
			case "scene":
				Console.WriteLine("scene " + Application.loadedLevel + " (" + Application.loadedLevelName + ")");
				return true;
			case "quit":
				Host.Quit();
				return true;
		}
		return false;
	}

	class PogresnaKomanda : Exception
	{
		public PogresnaKomanda(string poruka) : base(poruka)
		{
		}
	}

	static IEnumerable<GameObject> Koreni()
	{
		return Host.Objects.Where(g => g.transform.parent == null && g.activeInHierarchy);
	}

	public static string Putanja(GameObject g)
	{
		// Built up to the root: Naslov under Tabla under the root Sobe gives "Sobe/Tabla/Naslov".
		return g.transform.parent == null ? g.name : Putanja(g.transform.parent.gameObject) + "/" + g.name;
	}

	// PATH is a '/'-separated name path from a root object, or a unique object name; active objects first.
	public static GameObject Nadji(string putanja)
	{
		List<GameObject> nadjeni;
		if (putanja.Contains("/"))
		{
			// Leading and trailing slashes are trimmed, and the path must start at a root.
			nadjeni = Host.Objects.Where(g => Putanja(g) == putanja.Trim('/')).ToList();
		}
		else
		{
			nadjeni = Host.Objects.Where(g => g.name == putanja).ToList();
		}
		List<GameObject> aktivni = nadjeni.Where(g => g.activeInHierarchy).ToList();
		// With a path, several active matches yield the first. A bare name must be unique among
		// active objects, so two active Quit buttons throw with both paths listed.
		if (aktivni.Count == 1 || (aktivni.Count > 1 && putanja.Contains("/")))
		{
			return aktivni[0];
		}
		if (aktivni.Count > 1)
		{
			throw new PogresnaKomanda("more than one object is named " + putanja + ": " + string.Join(", ", aktivni.Select(Putanja)));
		}
		// Matches exist, but none of them is active.
		if (nadjeni.Count > 0)
		{
			throw new PogresnaKomanda(putanja + " is not active");
		}
		throw new PogresnaKomanda("no object " + putanja);
	}

	void Pomeri(GameObject g)
	{
		pokazivac = TackaNaEkranu(g);
		Host.MouseMove(pokazivac);
	}

	// Where the object is on the screen: the centre of its collider, else its position, through the main camera.
	static Vector2 TackaNaEkranu(GameObject g)
	{
		Vector3 tacka = g.transform.position;
		Collider c = g.GetComponent<Collider>();
		Collider2D c2 = g.GetComponent<Collider2D>();
		// A 3D collider is preferred over a 2D one.
		if (c != null)
		{
			tacka = c.bounds.center;
		}
		else if (c2 != null)
		{
			tacka = c2.bounds.center;
		}
		// Camera.main is the camera tagged MainCamera, as Gradnja.Kamera tags it.
		Camera kamera = Camera.main;
		if (kamera == null)
		{
			throw new PogresnaKomanda("no main camera");
		}
		return kamera.WorldToScreenPoint(tacka);
	}

	static Dictionary<string, string> Tekstovi()
	{
		Dictionary<string, string> tekstovi = new Dictionary<string, string>();
		foreach (GameObject g in Host.Objects)
		{
			TextMesh tm = g.GetComponent<TextMesh>();
			// Inactive texts are left out, so a panel that gets shown reports its texts as new.
			if (tm != null && g.activeInHierarchy)
			{
				tekstovi[Putanja(g)] = tm.text;
			}
		}
		return tekstovi;
	}

	static void Prikazi(GameObject g, int dubina)
	{
		TextMesh tm = g.GetComponent<TextMesh>();
		Console.WriteLine(new string(' ', dubina * 2) + g.name + (tm != null ? "  \"" + tm.text + "\"" : ""));
		foreach (Transform dete in g.transform)
		{
			// Hidden subtrees are skipped entirely.
			if (dete.gameObject.activeInHierarchy)
			{
				Prikazi(dete.gameObject, dubina + 1);
			}
		}
	}
}
