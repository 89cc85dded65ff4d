/*
 * Keeps the player's progress in a binary snapshot. Setuj_Podatke fills a PlayerData object from
 * PlayerPrefs and from live static and scene state. BinaryFormatter then writes it either to
 * playerInfo.dat under Application.persistentDataPath (Save) or to a byte array (GetPlayerData).
 * The reverse path (Load, SetPlayerData) deserializes a snapshot through a binder that admits only
 * PlayerData and a few list and array types, keeps it in loadovani_podaci, and writes it back into
 * PlayerPrefs and the same static fields. Integer keys missing from PlayerPrefs are captured as a
 * sentinel and skipped on restore, so keys that were absent stay absent.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System;
using System.IO;

/// <summary>
/// Singleton component. Update wires the P and L keys straight to Save and Load, while
/// GetPlayerData and SetPlayerData let other code move the same snapshot as bytes instead of
/// through the file.
/// </summary>
public class SaveGame: MonoBehaviour
{	
	/// <summary>
	/// Set by the first Awake to run. Any later SaveGame destroys its own GameObject, so this keeps
	/// pointing at the one instance that persists across scene loads.
	/// </summary>
	public static SaveGame control;
	/// <summary>
	/// The realtimeSinceStartup already added to ukupnoVremeUApplikaciji in this session, so each
	/// snapshot (and the quit) adds only the time since the last one.
	/// </summary>
	public static float uracunato_vreme = 0f;
	/// <summary>
	/// Save writes to the path it assigns here just before File.Create. Load checks and opens the
	/// file by building the full path again, so this field is not what decides where Load reads
	/// from.
	/// </summary>
	private string putanja;

	/// <summary>
	/// Last snapshot taken in by Load or SetPlayerData. Zapamti_U_PP restores exactly this object,
	/// so calling it again rewrites PlayerPrefs from the most recent load, not from the current
	/// game state.
	/// </summary>
	private PlayerData loadovani_podaci = new PlayerData();
	/// <summary>
	/// Checked only by Save. When false, Save leaves playerInfo.dat untouched; GetPlayerData does
	/// not look at this flag and still builds a snapshot.
	/// </summary>
	public 	bool dozvoljeno_saveovanje = true;

	/// <summary>
	/// Serializable snapshot of every saved value. BinaryFormatter stores the fields by name, and
	/// PlayerDataBinder accepts this type by its full name, which for this nested class includes
	/// SaveGame. Renaming or moving either class therefore makes earlier files and byte arrays fail
	/// to deserialize.
	/// </summary>
	[Serializable]
	class PlayerData
	{
		/// <summary>
		/// Taken from SystemInfo.deviceUniqueIdentifier at each snapshot, so it names the device
		/// that produced the snapshot.
		/// </summary>
		public string DeviceID;

		/// <summary>
		/// Running total of real seconds across sessions, accumulated in Setuj_Podatke and restored
		/// as is.
		/// </summary>
		public float ukupnoVremeUApplikaciji;

		public int br_xp = 0; //poeni iskustva
		public int lvl_igraca = 0;
		public int napitak_za_povecavanje_ili_smanjivanje = 0;
		public int broj_novcica = 0;

		//Energije iz Energy_kontrolera
		public int EnergijaSobaIgra;
		public int EnergijaKuhinja;
		public int EnergijaKupatilo;
		public int EnergijaSpavacaSoba;
		public string OstavljenDaSpava; //"da"<->true "ne" <-->false
		/// <summary>
		/// Copied from the static EnergyKontroler.bolestanJe at capture and written straight back
		/// to that static on restore.
		/// </summary>
		public bool BolestanPriIzlazu;

		//podesavanja
		public bool sound_on;
		public bool notifications_on;
		public bool widget_on;

		//Social media XP
		public int lajkovao = 0;
		public int lajkovao_2 = 0; //za opciju grupe za skidanje objava gde samo ostane fejs ikonica ali ne i igrice
		public int inviteovao = 0;
		public int shareovao = 0;
		public int zapratio = 0;
		public int tvitovao = 0;
		public int zapratio_rusko_govno_korutina = 0;
		public int subscribovaoYouTube = 0;

		//ostali podaci
		public int broj_ulazaka_u_igru = 0;
		public int ZaIntro = 0;
		/// <summary>
		/// Not read from PlayerPrefs: Setuj_Podatke sets these three to constants.
		/// </summary>
		public int tutorial_zavrsen = 1;
		public int reaktiviran_tutorial = 0;
		public int skipovano = 0;
		public string ime_karaktera_;

		//Dress up
		//Melanin
		public int Dress_Boje_Tela_kategorija = 0;
		public int Dress_Boje_Tela_dugme = 0;
		public int Dress_Paterni_kategorija = 0;
		public int Dress_Paterni_dugme = 0;
		//Tetovaze
		public int Dress_Tetovaze_kategorija = 0;
		public int Dress_Tetovaze_dugme = 0;
		//Lice
		public int Dress_Boje_Ociju_kategorija = 0;
		public int Dress_Boje_Ociju_dugme = 0;
		public int Dress_Trepavice_kategorija = 0;
		public int Dress_Trepavice_dugme = 0;
		public int Dress_Naocare_kategorija = 0;
		public int Dress_Naocare_dugme = 0;
		public int Dress_Nos_kategorija = 0;
		public int Dress_Nos_dugme = 0;
		public int Dress_Brkovi_kategorija = 0;
		public int Dress_Brkovi_dugme = 0;
		//Telo
		public int Dress_Noge_kategorija = 0;
		public int Dress_Noge_dugme = 0;
		public int Dress_Ruke_kategorija = 0;
		public int Dress_Ruke_dugme = 0;
		public int Dress_Usi_kategorija = 0;
		public int Dress_Usi_dugme = 0;
		public int Dress_Rep_kategorija = 0;
		public int Dress_Rep_dugme = 0;
		//Kosa
		public int Dress_Perike_kategorija = 0;
		public int Dress_Perike_dugme = 0;
		public int Dress_Kape_kategorija = 0;
		public int Dress_Kape_dugme = 0;
		//Obleci
		public int Dress_Outfits_kategorija = 0;
		public int Dress_Outfits_dugme = 0;
		public int Dress_Celokupni_kostimi_kategorija = 0;
		public int Dress_Celokupni_kostimi_dugme = 0;
		//Dekor 0
		public int Dress_Zid_0_kategorija = 0;
		public int Dress_Zid_0_dugme = 0;
		public int Dress_Pod_0_kategorija = 0;
		public int Dress_Pod_0_dugme = 0;
		public int Dress_Tepih_0_kategorija = 0;
		public int Dress_Tepih_0_dugme = 0;
		public int Dress_Wall_Decor_0_kategorija = 0;
		public int Dress_Wall_Decor_0_dugme = 0;
		public int Dress_Floor_Decor_0_kategorija = 0;
		public int Dress_Floor_Decor_0_dugme = 0;
		//Dekor 1
		public int Dress_Zid_1_kategorija = 0;
		public int Dress_Zid_1_dugme = 0;
		public int Dress_Pod_1_kategorija = 0;
		public int Dress_Pod_1_dugme = 0;
		public int Dress_Tepih_1_kategorija = 0;
		public int Dress_Tepih_1_dugme = 0;
		public int Dress_Wall_Decor_1_kategorija = 0;
		public int Dress_Wall_Decor_1_dugme = 0;
		public int Dress_Floor_Decor_1_kategorija = 0;
		public int Dress_Floor_Decor_1_dugme = 0;
		//Dekor 2
		public int Dress_Zid_2_kategorija = 0;
		public int Dress_Zid_2_dugme = 0;
		public int Dress_Pod_2_kategorija = 0;
		public int Dress_Pod_2_dugme = 0;
		public int Dress_Tepih_2_kategorija = 0;
		public int Dress_Tepih_2_dugme = 0;
		public int Dress_Wall_Decor_2_kategorija = 0;
		public int Dress_Wall_Decor_2_dugme = 0;
		public int Dress_Floor_Decor_2_kategorija = 0;
		public int Dress_Floor_Decor_2_dugme = 0;
		//Dekor 3
		public int Dress_Zid_3_kategorija = 0;
		public int Dress_Zid_3_dugme = 0;
		public int Dress_Pod_3_kategorija = 0;
		public int Dress_Pod_3_dugme = 0;
		public int Dress_Tepih_3_kategorija = 0;
		public int Dress_Tepih_3_dugme = 0;
		public int Dress_Wall_Decor_3_kategorija = 0;
		public int Dress_Wall_Decor_3_dugme = 0;
		public int Dress_Floor_Decor_3_kategorija = 0;
		public int Dress_Floor_Decor_3_dugme = 0;

		/// <summary>
		/// Index i of each list holds the array stored under the list's name with i appended, for
		/// example "kupljeni_elementi_12". Setuj_Podatke fills the otkljucani, kupljeni and
		/// pregledani lists with 394 entries each.
		/// </summary>
		public List<bool[]> otkljucani_elementi_ = new List<bool[]>();
		public List<bool[]> kupljeni_elementi_ = new List<bool[]>();
		public List<int[]> cene_elemenata_ = new List<int[]>();
		public List<int[]> leveli_elemenata_ = new List<int[]>();
		public List<bool[]> pregledani_elementi_ = new List<bool[]>();

		/// <summary>
		/// Fixed-length counts, each kept as one int array key. Setuj_Podatke reads 94 values for
		/// namirnice and 7 for napici.
		/// </summary>
		public int[] namirnice = new int[94];
		public int[] napici = new int[7];

		/// <summary>
		/// Counters kept under keys named like the fields, with the same sentinel rule as the other
		/// ints.
		/// </summary>
		public int ulazak_u_dnevnu = 0;
		public int ulazak_u_spavacu = 0;
		public int ulazak_u_kuhinju = 0;
		public int ulazak_u_zdravlje = 0;

		/// <summary>
		/// Value PlayerPrefs.GetInt returns here for a missing key; for example, a missing "br_xp"
		/// is captured as -987654321, and restore then skips SetInt so the key stays missing.
		/// Because this is a serialized field too, restore compares against the value stored in the
		/// snapshot, not this initializer.
		/// </summary>
		public int defaultna_vrednost = -987654321;

		public int indeks_zadnje_aktivirane_kategorije;
		public int zapamceni_nivo_dress_up;

		/// <summary>
		/// Stored under the key "setovan_jezik", not under the field name, with "Engleski" as the
		/// fallback when the key is missing.
		/// </summary>
		public string jezik;
		public int setovan_indeks_jezik_a;
		public int jezik_eclipse;

		/// <summary>
		/// Fills the snapshot and also has side effects. It advances the static uracunato_vreme and
		/// writes and saves the time total in PlayerPrefs, so every Save and every GetPlayerData
		/// call commits the elapsed time even if the snapshot itself is discarded.
		/// </summary>
		public void Setuj_Podatke()
		{
			this.DeviceID = SystemInfo.deviceUniqueIdentifier;

			// realtimeSinceStartup counts from app launch, so only the part not yet counted is
			// added. For example, a stored 100 with 30 seconds running gives 130, and a second call
			// at 40 seconds gives 140.
			ukupnoVremeUApplikaciji = PlayerPrefs.GetFloat("ukupnoVremeUApplikaciji", 0f);
			ukupnoVremeUApplikaciji += Time.realtimeSinceStartup - uracunato_vreme;
			uracunato_vreme = Time.realtimeSinceStartup;
			// Written back so the stored total stays in step with uracunato_vreme. Without it, the
			// second call in the example would re-read 100 and add 10, giving 110 and losing 30
			// seconds.
			PlayerPrefs.SetFloat("ukupnoVremeUApplikaciji", ukupnoVremeUApplikaciji);
			PlayerPrefs.Save();

			// A missing key yields the sentinel, which marks this value as absent for
			// Zapamti_U_Player_Prefs.
			br_xp = PlayerPrefs.GetInt("br_xp", defaultna_vrednost);
			lvl_igraca = PlayerPrefs.GetInt("lvl_igraca", defaultna_vrednost);
			napitak_za_povecavanje_ili_smanjivanje = PlayerPrefs.GetInt("napitak_za_povecavanje_ili_smanjivanje", defaultna_vrednost);
			broj_novcica = PlayerPrefs.GetInt("broj_novcica", defaultna_vrednost);

			// Application.loadedLevel is the current scene index. In scene 1 the energies come
			// live from the EnergyKontroler component reached through Komunikacija.Sistem; in any
			// other scene the last values in PlayerPrefs are captured, with the sentinel for a
			// missing key.
			if (Application.loadedLevel == 1)
			{
				EnergijaSobaIgra = Komunikacija.Sistem.EnergyKontroler.GetComponent<EnergyKontroler>().Get_Enerija_Dnevna();
				EnergijaKuhinja = Komunikacija.Sistem.EnergyKontroler.GetComponent<EnergyKontroler>().Get_Enerija_Kuhinja();
				EnergijaKupatilo = Komunikacija.Sistem.EnergyKontroler.GetComponent<EnergyKontroler>().Get_Enerija_Zdravlje();
				EnergijaSpavacaSoba = Komunikacija.Sistem.EnergyKontroler.GetComponent<EnergyKontroler>().Get_Enerija_Spavaca();
			}
			else
			{
				EnergijaSobaIgra = PlayerPrefs.GetInt("EnergijaSobaIgra", defaultna_vrednost);
				EnergijaKuhinja = PlayerPrefs.GetInt("EnergijaKuhinja", defaultna_vrednost);
				EnergijaKupatilo = PlayerPrefs.GetInt("EnergijaKupatilo", defaultna_vrednost);
				EnergijaSpavacaSoba = PlayerPrefs.GetInt("EnergijaSpavacaSoba", defaultna_vrednost);
		
			}

			// Defaults to "ne" when the key is missing, and that fallback is written back
			// unconditionally on restore.
			OstavljenDaSpava = PlayerPrefs.GetString("OstavljenDaSpava", "ne");
			BolestanPriIzlazu = EnergyKontroler.bolestanJe;

			// Taken from the static fields on Podesavanja, which hold the settings currently in
			// effect.
			sound_on = Podesavanja.sound_on;
			notifications_on = Podesavanja.notifications_on;
			widget_on = Podesavanja.widget_on;

			lajkovao = PlayerPrefs.GetInt("lajkovao", defaultna_vrednost);
			lajkovao_2 = PlayerPrefs.GetInt("lajkovao_2", defaultna_vrednost);
			inviteovao = PlayerPrefs.GetInt("inviteovao", defaultna_vrednost);
			shareovao = PlayerPrefs.GetInt("shareovao", defaultna_vrednost);
			zapratio = PlayerPrefs.GetInt("zapratio", defaultna_vrednost);
			tvitovao = PlayerPrefs.GetInt("tvitovao", defaultna_vrednost);
			zapratio_rusko_govno_korutina = PlayerPrefs.GetInt("zapratio_rusko_govno_korutina", defaultna_vrednost);
			subscribovaoYouTube = PlayerPrefs.GetInt("subscribovaoYouTube", defaultna_vrednost);

			broj_ulazaka_u_igru = PlayerPrefs.GetInt("broj_ulazaka_u_igru", defaultna_vrednost);

			ZaIntro = PlayerPrefs.GetInt("ZaIntro", defaultna_vrednost);

			// Fixed values rather than PlayerPrefs reads. None of them equals the sentinel, so
			// every restore of a snapshot from this method sets tutorial_zavrsen to 1 and the
			// other two to 0.
			tutorial_zavrsen = 1;
			reaktiviran_tutorial = 0;
			skipovano = 0;

			// A missing name falls back to "Princess", the name shown until one is saved. Strings are
			// restored without a marker check, so this fallback is written back on restore.
			ime_karaktera_ = PlayerPrefs.GetString("ime_karaktera_", "Princess");

			// Each dress-up key is read under the same name as its field, with the sentinel
			// marking a missing key.
			Dress_Boje_Tela_kategorija = PlayerPrefs.GetInt("Dress_Boje_Tela_kategorija", defaultna_vrednost);
			Dress_Boje_Tela_dugme = PlayerPrefs.GetInt("Dress_Boje_Tela_dugme", defaultna_vrednost);
			Dress_Paterni_kategorija = PlayerPrefs.GetInt("Dress_Paterni_kategorija", defaultna_vrednost);
			Dress_Paterni_dugme = PlayerPrefs.GetInt("Dress_Paterni_dugme", defaultna_vrednost);
			Dress_Tetovaze_kategorija = PlayerPrefs.GetInt("Dress_Tetovaze_kategorija", defaultna_vrednost);
			Dress_Tetovaze_dugme = PlayerPrefs.GetInt("Dress_Tetovaze_dugme", defaultna_vrednost);
			Dress_Boje_Ociju_kategorija = PlayerPrefs.GetInt("Dress_Boje_Ociju_kategorija", defaultna_vrednost);
			Dress_Boje_Ociju_dugme = PlayerPrefs.GetInt("Dress_Boje_Ociju_dugme", defaultna_vrednost);
			Dress_Trepavice_kategorija = PlayerPrefs.GetInt("Dress_Trepavice_kategorija", defaultna_vrednost);
			Dress_Trepavice_dugme = PlayerPrefs.GetInt("Dress_Trepavice_dugme", defaultna_vrednost);
			Dress_Naocare_kategorija = PlayerPrefs.GetInt("Dress_Naocare_kategorija", defaultna_vrednost);
			Dress_Naocare_dugme = PlayerPrefs.GetInt("Dress_Naocare_dugme", defaultna_vrednost);
			Dress_Nos_kategorija = PlayerPrefs.GetInt("Dress_Nos_kategorija", defaultna_vrednost);
			Dress_Nos_dugme = PlayerPrefs.GetInt("Dress_Nos_dugme", defaultna_vrednost);
			Dress_Brkovi_kategorija = PlayerPrefs.GetInt("Dress_Brkovi_kategorija", defaultna_vrednost);
			Dress_Brkovi_dugme = PlayerPrefs.GetInt("Dress_Brkovi_dugme", defaultna_vrednost);
			Dress_Noge_kategorija = PlayerPrefs.GetInt("Dress_Noge_kategorija", defaultna_vrednost);
			Dress_Noge_dugme = PlayerPrefs.GetInt("Dress_Noge_dugme", defaultna_vrednost);
			Dress_Ruke_kategorija = PlayerPrefs.GetInt("Dress_Ruke_kategorija", defaultna_vrednost);
			Dress_Ruke_dugme = PlayerPrefs.GetInt("Dress_Ruke_dugme", defaultna_vrednost);
			Dress_Usi_kategorija = PlayerPrefs.GetInt("Dress_Usi_kategorija", defaultna_vrednost);
			Dress_Usi_dugme = PlayerPrefs.GetInt("Dress_Usi_dugme", defaultna_vrednost);
			Dress_Rep_kategorija = PlayerPrefs.GetInt("Dress_Rep_kategorija", defaultna_vrednost);
			Dress_Rep_dugme = PlayerPrefs.GetInt("Dress_Rep_dugme", defaultna_vrednost);
			Dress_Perike_kategorija = PlayerPrefs.GetInt("Dress_Perike_kategorija", defaultna_vrednost);
			Dress_Perike_dugme = PlayerPrefs.GetInt("Dress_Perike_dugme", defaultna_vrednost);
			Dress_Kape_kategorija = PlayerPrefs.GetInt("Dress_Kape_kategorija", defaultna_vrednost);
			Dress_Kape_dugme = PlayerPrefs.GetInt("Dress_Kape_dugme", defaultna_vrednost);
			Dress_Outfits_kategorija = PlayerPrefs.GetInt("Dress_Outfits_kategorija", defaultna_vrednost);
			Dress_Outfits_dugme = PlayerPrefs.GetInt("Dress_Outfits_dugme", defaultna_vrednost);
			Dress_Celokupni_kostimi_kategorija = PlayerPrefs.GetInt("Dress_Celokupni_kostimi_kategorija", defaultna_vrednost);
			Dress_Celokupni_kostimi_dugme = PlayerPrefs.GetInt("Dress_Celokupni_kostimi_dugme", defaultna_vrednost);
			Dress_Zid_0_kategorija = PlayerPrefs.GetInt("Dress_Zid_0_kategorija", defaultna_vrednost);
			Dress_Zid_0_dugme = PlayerPrefs.GetInt("Dress_Zid_0_dugme", defaultna_vrednost);
			Dress_Pod_0_kategorija = PlayerPrefs.GetInt("Dress_Pod_0_kategorija", defaultna_vrednost);
			Dress_Pod_0_dugme = PlayerPrefs.GetInt("Dress_Pod_0_dugme", defaultna_vrednost);
			Dress_Tepih_0_kategorija = PlayerPrefs.GetInt("Dress_Tepih_0_kategorija", defaultna_vrednost);
			Dress_Tepih_0_dugme = PlayerPrefs.GetInt("Dress_Tepih_0_dugme", defaultna_vrednost);
			Dress_Wall_Decor_0_kategorija = PlayerPrefs.GetInt("Dress_Wall_Decor_0_kategorija", defaultna_vrednost);
			Dress_Wall_Decor_0_dugme = PlayerPrefs.GetInt("Dress_Wall_Decor_0_dugme", defaultna_vrednost);
			Dress_Floor_Decor_0_kategorija = PlayerPrefs.GetInt("Dress_Floor_Decor_0_kategorija", defaultna_vrednost);
			Dress_Floor_Decor_0_dugme = PlayerPrefs.GetInt("Dress_Floor_Decor_0_dugme", defaultna_vrednost);
			Dress_Zid_1_kategorija = PlayerPrefs.GetInt("Dress_Zid_1_kategorija", defaultna_vrednost);
			Dress_Zid_1_dugme = PlayerPrefs.GetInt("Dress_Zid_1_dugme", defaultna_vrednost);
			Dress_Pod_1_kategorija = PlayerPrefs.GetInt("Dress_Pod_1_kategorija", defaultna_vrednost);
			Dress_Pod_1_dugme = PlayerPrefs.GetInt("Dress_Pod_1_dugme", defaultna_vrednost);
			Dress_Tepih_1_kategorija = PlayerPrefs.GetInt("Dress_Tepih_1_kategorija", defaultna_vrednost);
			Dress_Tepih_1_dugme = PlayerPrefs.GetInt("Dress_Tepih_1_dugme", defaultna_vrednost);
			Dress_Wall_Decor_1_kategorija = PlayerPrefs.GetInt("Dress_Wall_Decor_1_kategorija", defaultna_vrednost);
			Dress_Wall_Decor_1_dugme = PlayerPrefs.GetInt("Dress_Wall_Decor_1_dugme", defaultna_vrednost);
			Dress_Floor_Decor_1_kategorija = PlayerPrefs.GetInt("Dress_Floor_Decor_1_kategorija", defaultna_vrednost);
			Dress_Floor_Decor_1_dugme = PlayerPrefs.GetInt("Dress_Floor_Decor_1_dugme", defaultna_vrednost);
			Dress_Zid_2_kategorija = PlayerPrefs.GetInt("Dress_Zid_2_kategorija", defaultna_vrednost);
			Dress_Zid_2_dugme = PlayerPrefs.GetInt("Dress_Zid_2_dugme", defaultna_vrednost);
			Dress_Pod_2_kategorija = PlayerPrefs.GetInt("Dress_Pod_2_kategorija", defaultna_vrednost);
			Dress_Pod_2_dugme = PlayerPrefs.GetInt("Dress_Pod_2_dugme", defaultna_vrednost);
			Dress_Tepih_2_kategorija = PlayerPrefs.GetInt("Dress_Tepih_2_kategorija", defaultna_vrednost);
			Dress_Tepih_2_dugme = PlayerPrefs.GetInt("Dress_Tepih_2_dugme", defaultna_vrednost);
			Dress_Wall_Decor_2_kategorija = PlayerPrefs.GetInt("Dress_Wall_Decor_2_kategorija", defaultna_vrednost);
			Dress_Wall_Decor_2_dugme = PlayerPrefs.GetInt("Dress_Wall_Decor_2_dugme", defaultna_vrednost);
			Dress_Floor_Decor_2_kategorija = PlayerPrefs.GetInt("Dress_Floor_Decor_2_kategorija", defaultna_vrednost);
			Dress_Floor_Decor_2_dugme = PlayerPrefs.GetInt("Dress_Floor_Decor_2_dugme", defaultna_vrednost);
			Dress_Zid_3_kategorija = PlayerPrefs.GetInt("Dress_Zid_3_kategorija", defaultna_vrednost);
			Dress_Zid_3_dugme = PlayerPrefs.GetInt("Dress_Zid_3_dugme", defaultna_vrednost);
			Dress_Pod_3_kategorija = PlayerPrefs.GetInt("Dress_Pod_3_kategorija", defaultna_vrednost);
			Dress_Pod_3_dugme = PlayerPrefs.GetInt("Dress_Pod_3_dugme", defaultna_vrednost);
			Dress_Tepih_3_kategorija = PlayerPrefs.GetInt("Dress_Tepih_3_kategorija", defaultna_vrednost);
			Dress_Tepih_3_dugme = PlayerPrefs.GetInt("Dress_Tepih_3_dugme", defaultna_vrednost);
			Dress_Wall_Decor_3_kategorija = PlayerPrefs.GetInt("Dress_Wall_Decor_3_kategorija", defaultna_vrednost);
			Dress_Wall_Decor_3_dugme = PlayerPrefs.GetInt("Dress_Wall_Decor_3_dugme", defaultna_vrednost);
			Dress_Floor_Decor_3_kategorija = PlayerPrefs.GetInt("Dress_Floor_Decor_3_kategorija", defaultna_vrednost);
			Dress_Floor_Decor_3_dugme = PlayerPrefs.GetInt("Dress_Floor_Decor_3_dugme", defaultna_vrednost);


			// Reads indexes 0 to 393 for each of the three lists. Zapamti_U_Player_Prefs indexes
			// the same range, so the count must change in both places together.
			for (int i=0; i<394; i++)
			{
				otkljucani_elementi_.Add (PlayerPrefsX.GetBoolArray ("otkljucani_elementi_" + i));
				kupljeni_elementi_.Add (PlayerPrefsX.GetBoolArray ("kupljeni_elementi_" + i));
				pregledani_elementi_.Add (PlayerPrefsX.GetBoolArray ("pregledani_elementi_" + i));
			}

			// The 0 and 94 passed here match the field's initial length of 94; napici passes 7 the
			// same way.
			namirnice = PlayerPrefsX.GetIntArray("namirnice", 0, 94);
			napici = PlayerPrefsX.GetIntArray("napici", 0, 7);

			ulazak_u_dnevnu = PlayerPrefs.GetInt("ulazak_u_dnevnu", defaultna_vrednost);
			ulazak_u_spavacu = PlayerPrefs.GetInt("ulazak_u_spavacu", defaultna_vrednost);
			ulazak_u_kuhinju = PlayerPrefs.GetInt("ulazak_u_kuhinju", defaultna_vrednost);
			ulazak_u_zdravlje = PlayerPrefs.GetInt("ulazak_u_zdravlje", defaultna_vrednost);

			indeks_zadnje_aktivirane_kategorije = PlayerPrefs.GetInt("indeks_zadnje_aktivirane_kategorije", defaultna_vrednost);
			zapamceni_nivo_dress_up = PlayerPrefs.GetInt("zapamceni_nivo_dress_up", defaultna_vrednost);

			// Reads the language from the "setovan_jezik" key, which is also the key restore
			// writes to.
			jezik = PlayerPrefs.GetString("setovan_jezik", "Engleski");
			setovan_indeks_jezik_a = PlayerPrefs.GetInt("setovan_indeks_jezik_a", defaultna_vrednost);
			jezik_eclipse = PlayerPrefs.GetInt("jezik_eclipse", defaultna_vrednost);
		}
	}

	//dozvoljava samo tipove iz sejva pri deserijalizaciji
	sealed class PlayerDataBinder : SerializationBinder
	{
		/// <summary>
		/// Called by BinaryFormatter for the types named in the stream. PlayerData is matched by
		/// its full name. Other names are resolved with Type.GetType, and an unresolvable name
		/// gives null, which matches none of the six allowed collection and array types.
		/// </summary>
		public override Type BindToType(string assemblyName, string typeName)
		{
			if (typeName == typeof(PlayerData).FullName) {return typeof(PlayerData);}
			Type tip = Type.GetType(typeName + ", " + assemblyName);
			if (tip == typeof(List<bool[]>) || tip == typeof(List<int[]>) || tip == typeof(bool[][]) || tip == typeof(int[][]) || tip == typeof(bool[]) || tip == typeof(int[]))
			{
				return tip;
			}
			// The exception leaves Deserialize. Load, after closing the file in its finally block,
			// and SetPlayerData both pass it on to their callers, with loadovani_podaci and
			// PlayerPrefs left unchanged.
			throw new SerializationException("Nedozvoljen tip: " + typeName);
		}
	}


	/// <summary>
	/// The first SaveGame to wake claims control and is kept across scene loads. A second instance,
	/// such as one in a scene that is loaded again, destroys its whole GameObject and leaves
	/// control as it was.
	/// </summary>
	void Awake()
	{
		if (control == null)
		{
			DontDestroyOnLoad(gameObject);
			control = this;
		}
		else if (control != this)
		{
			Destroy(gameObject);
		}
	}

	/// <summary>
	/// Does nothing when playerInfo.dat is absent, so PlayerPrefs keep their current values.
	/// Otherwise it deserializes the file through PlayerDataBinder, stores the result in
	/// loadovani_podaci, and writes it into PlayerPrefs and the live statics.
	/// </summary>
	public void Load()
	{
		Debug.Log("Loadovanje podataka mod 12.04.2017.");

		if (File.Exists(Application.persistentDataPath + "/playerInfo.dat"))
		{
			putanja = Application.persistentDataPath + "/playerInfo.dat";
			putanja = "/playerInfo.dat";
			
			BinaryFormatter bf = new BinaryFormatter();
			bf.Binder = new PlayerDataBinder();
			// FileMode.Open opens the file that File.Exists just reported, without creating one.
			FileStream file = File.Open(Application.persistentDataPath + "/playerInfo.dat", FileMode.Open);
			// Closed in finally, so a corrupt file or a rejected type does not leave it open.
			try
			{
				loadovani_podaci = (PlayerData)bf.Deserialize(file);
			}
			finally
			{
				file.Close();
			}
			
			// Reached only after a successful deserialize, because a rejected type or corrupt file
			// throws before this line.
			Zapamti_U_PP ();
		}
	}

	/// <summary>
	/// Public entry that restores loadovani_podaci, which is whatever snapshot Load or
	/// SetPlayerData last accepted.
	/// </summary>
	public void Zapamti_U_PP()
	{
		Zapamti_U_Player_Prefs (loadovani_podaci);
	}

	/// <summary>
	/// Builds the snapshot through Setuj_Podatke, so a save made in scene 1 captures live energies
	/// while other scenes save the PlayerPrefs values. File.Create replaces any earlier
	/// playerInfo.dat. No binder is set because this method only serializes.
	/// </summary>
	public void Save()
	{
		if (dozvoljeno_saveovanje)
		{
			putanja = Application.persistentDataPath + "/playerInfo.dat";
		
			BinaryFormatter bf = new BinaryFormatter();
			FileStream file = File.Create(putanja);
			PlayerData data = new PlayerData();
			data.Setuj_Podatke();
			bf.Serialize(file , data);
			file.Close();
		}
	}

	/// <summary>
	/// Input.GetKey is true on every frame the key is held. Holding P saves once per frame, and
	/// holding L loads and reloads scene 0 once per frame.
	/// </summary>
	void Update()
	{
		if (Input.GetKey (KeyCode.P))
		{
			Save ();
		}
		if (Input.GetKey (KeyCode.L))
		{
			Load ();
			// Load runs first, so its PlayerPrefs writes are finished before scene 0 is loaded.
			Application.LoadLevel(0);
		}
	}


	/// <summary>
	/// Same snapshot as Save, returned as bytes instead of written to disk. It ignores
	/// dozvoljeno_saveovanje and, through Setuj_Podatke, still commits elapsed time to PlayerPrefs.
	/// MemoryStream.ToArray returns the whole contents regardless of the stream position.
	/// </summary>
	public byte[] GetPlayerData()
	{
		BinaryFormatter bf = new BinaryFormatter();
		MemoryStream file = new MemoryStream();
		PlayerData data = new PlayerData();
		data.Setuj_Podatke();
		bf.Serialize(file , data);
		return file.ToArray();
	}
	
	/// <summary>
	/// Inverse of GetPlayerData. It deserializes the bytes through the same binder and then
	/// restores them. A null array throws NullReferenceException at array.Length before anything
	/// changes.
	/// </summary>
	public void SetPlayerData(byte[] array)
	{
		BinaryFormatter bf = new BinaryFormatter();
		bf.Binder = new PlayerDataBinder();
		MemoryStream file = new MemoryStream();
		file.Write(array, 0, array.Length);
		// Write leaves the position at the end of the stream, so without rewinding, Deserialize
		// would start reading where no data remains.
		file.Seek (0, SeekOrigin.Begin);
		loadovani_podaci = (PlayerData)bf.Deserialize(file);
		Zapamti_U_PP ();
	}

	/// <summary>
	/// Writes a snapshot into PlayerPrefs and into the static fields of EnergyKontroler and
	/// Podesavanja. Ints equal to data.defaultna_vrednost are skipped, so keys missing at capture
	/// are not created. The float, the strings, the bools and the arrays are written
	/// unconditionally. This method does not call PlayerPrefs.Save itself.
	/// </summary>
	void Zapamti_U_Player_Prefs(PlayerData data)
	{
		//stanje igraca
		if (data.br_xp != data.defaultna_vrednost) {PlayerPrefs.SetInt("br_xp", data.br_xp);}
		// Written without a sentinel check, and uracunato_vreme is not reset here. So restoring
		// 500 and taking the next snapshot 10 seconds after the previous one stores 510.
		PlayerPrefs.SetFloat("ukupnoVremeUApplikaciji", data.ukupnoVremeUApplikaciji);
		if (data.lvl_igraca != data.defaultna_vrednost) {PlayerPrefs.SetInt("lvl_igraca", data.lvl_igraca);}
		if (data.napitak_za_povecavanje_ili_smanjivanje != data.defaultna_vrednost) {PlayerPrefs.SetInt("napitak_za_povecavanje_ili_smanjivanje", data.napitak_za_povecavanje_ili_smanjivanje);}
		if (data.broj_novcica != data.defaultna_vrednost) {PlayerPrefs.SetInt("broj_novcica", data.broj_novcica);}

		//energije
		if (data.EnergijaSobaIgra != data.defaultna_vrednost) {PlayerPrefs.SetInt("EnergijaSobaIgra", data.EnergijaSobaIgra);}
		if (data.EnergijaKuhinja != data.defaultna_vrednost) {PlayerPrefs.SetInt("EnergijaKuhinja", data.EnergijaKuhinja);}
		if (data.EnergijaKupatilo != data.defaultna_vrednost) {PlayerPrefs.SetInt("EnergijaKupatilo", data.EnergijaKupatilo);}
		if (data.EnergijaSpavacaSoba != data.defaultna_vrednost) {PlayerPrefs.SetInt("EnergijaSpavacaSoba", data.EnergijaSpavacaSoba);}
		// Energies reach the running EnergyKontroler only when restoring in scene 1; in other
		// scenes they are kept in PlayerPrefs alone.
		if (Application.loadedLevel == 1) {Komunikacija.Sistem.EnergyKontroler.GetComponent<EnergyKontroler>().SetujEnergije(data.EnergijaSobaIgra, data.EnergijaKuhinja, data.EnergijaKupatilo, data.EnergijaSpavacaSoba);}

		// Written as is, so a snapshot taken with the key missing stores Setuj_Podatke's fallback
		// "ne".
		PlayerPrefs.SetString("OstavljenDaSpava", data.OstavljenDaSpava);
		// The static is overwritten directly, so the restored value takes effect without reading
		// PlayerPrefs.
		EnergyKontroler.bolestanJe = data.BolestanPriIzlazu;

		//podesavanja (also into prefs, which Podesavanja reads again when the game reloads)
		Podesavanja.sound_on = data.sound_on;
		Podesavanja.notifications_on = data.notifications_on;
		Podesavanja.widget_on = data.widget_on;
		PlayerPrefs.SetInt("sound_on", data.sound_on ? 1 : 0);
		PlayerPrefs.SetInt("notifications_on", data.notifications_on ? 1 : 0);
		PlayerPrefs.SetInt("widget_on", data.widget_on ? 1 : 0);

		//social media xp
		if (data.lajkovao != data.defaultna_vrednost) {PlayerPrefs.SetInt("lajkovao", data.lajkovao);}
		if (data.lajkovao_2 != data.defaultna_vrednost) {PlayerPrefs.SetInt("lajkovao_2", data.lajkovao_2);}
		if (data.inviteovao != data.defaultna_vrednost) {PlayerPrefs.SetInt("inviteovao", data.inviteovao);}
		if (data.shareovao != data.defaultna_vrednost) {PlayerPrefs.SetInt("shareovao", data.shareovao);}
		if (data.zapratio != data.defaultna_vrednost) {PlayerPrefs.SetInt("zapratio", data.zapratio);}
		if (data.tvitovao != data.defaultna_vrednost) {PlayerPrefs.SetInt("tvitovao", data.tvitovao);}
		if (data.zapratio_rusko_govno_korutina != data.defaultna_vrednost) {PlayerPrefs.SetInt("zapratio_rusko_govno_korutina", data.zapratio_rusko_govno_korutina);}
		if (data.subscribovaoYouTube != data.defaultna_vrednost) {PlayerPrefs.SetInt("subscribovaoYouTube", data.subscribovaoYouTube);}

		//ostali podaci
		if (data.broj_ulazaka_u_igru != data.defaultna_vrednost) {PlayerPrefs.SetInt("broj_ulazaka_u_igru", data.broj_ulazaka_u_igru);}
		if (data.ZaIntro != data.defaultna_vrednost) {PlayerPrefs.SetInt("ZaIntro", data.ZaIntro);}
		// These three always pass the check for a snapshot from Setuj_Podatke, which holds 1, 0
		// and 0 here.
		if (data.tutorial_zavrsen != data.defaultna_vrednost) {PlayerPrefs.SetInt("tutorial_zavrsen", data.tutorial_zavrsen);}
		if (data.reaktiviran_tutorial != data.defaultna_vrednost) {PlayerPrefs.SetInt("reaktiviran_tutorial", data.reaktiviran_tutorial);}
		if (data.skipovano != data.defaultna_vrednost) {PlayerPrefs.SetInt("skipovano", data.skipovano);}

		PlayerPrefs.SetString("ime_karaktera_", data.ime_karaktera_);

		//Dress up
		//Melanin
		if (data.Dress_Boje_Tela_kategorija != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Boje_Tela_kategorija", data.Dress_Boje_Tela_kategorija);}
		if (data.Dress_Boje_Tela_dugme != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Boje_Tela_dugme", data.Dress_Boje_Tela_dugme);}
		if (data.Dress_Paterni_kategorija != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Paterni_kategorija", data.Dress_Paterni_kategorija);}
		if (data.Dress_Paterni_dugme != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Paterni_dugme", data.Dress_Paterni_dugme);}
		//Tetovaze
		if (data.Dress_Tetovaze_kategorija != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Tetovaze_kategorija", data.Dress_Tetovaze_kategorija);}
		if (data.Dress_Tetovaze_dugme != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Tetovaze_dugme", data.Dress_Tetovaze_dugme);}
		//Lice
		if (data.Dress_Boje_Ociju_kategorija != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Boje_Ociju_kategorija", data.Dress_Boje_Ociju_kategorija);}
		if (data.Dress_Boje_Ociju_dugme != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Boje_Ociju_dugme", data.Dress_Boje_Ociju_dugme);}
		if (data.Dress_Trepavice_kategorija != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Trepavice_kategorija", data.Dress_Trepavice_kategorija);}
		if (data.Dress_Trepavice_dugme != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Trepavice_dugme", data.Dress_Trepavice_dugme);}
		if (data.Dress_Naocare_kategorija != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Naocare_kategorija", data.Dress_Naocare_kategorija);}
		if (data.Dress_Naocare_dugme != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Naocare_dugme", data.Dress_Naocare_dugme);}
		if (data.Dress_Nos_kategorija != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Nos_kategorija", data.Dress_Nos_kategorija);}
		if (data.Dress_Nos_dugme != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Nos_dugme", data.Dress_Nos_dugme);}
		if (data.Dress_Brkovi_kategorija != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Brkovi_kategorija", data.Dress_Brkovi_kategorija);}
		if (data.Dress_Brkovi_dugme != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Brkovi_dugme", data.Dress_Brkovi_dugme);}
		//Telo
		if (data.Dress_Noge_kategorija != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Noge_kategorija", data.Dress_Noge_kategorija);}
		if (data.Dress_Noge_dugme != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Noge_dugme", data.Dress_Noge_dugme);}
		if (data.Dress_Ruke_kategorija != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Ruke_kategorija", data.Dress_Ruke_kategorija);}
		if (data.Dress_Ruke_dugme != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Ruke_dugme", data.Dress_Ruke_dugme);}
		if (data.Dress_Usi_kategorija != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Usi_kategorija", data.Dress_Usi_kategorija);}
		if (data.Dress_Usi_dugme != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Usi_dugme", data.Dress_Usi_dugme);}
		if (data.Dress_Rep_kategorija != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Rep_kategorija", data.Dress_Rep_kategorija);}
		if (data.Dress_Rep_dugme != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Rep_dugme", data.Dress_Rep_dugme);}
		//Kosa
		if (data.Dress_Perike_kategorija != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Perike_kategorija", data.Dress_Perike_kategorija);}
		if (data.Dress_Perike_dugme != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Perike_dugme", data.Dress_Perike_dugme);}
		if (data.Dress_Kape_kategorija != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Kape_kategorija", data.Dress_Kape_kategorija);}
		if (data.Dress_Kape_dugme != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Kape_dugme", data.Dress_Kape_dugme);}
		//Obleci
		if (data.Dress_Outfits_kategorija != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Outfits_kategorija", data.Dress_Outfits_kategorija);}
		if (data.Dress_Outfits_dugme != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Outfits_dugme", data.Dress_Outfits_dugme);}
		if (data.Dress_Celokupni_kostimi_kategorija != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Celokupni_kostimi_kategorija", data.Dress_Celokupni_kostimi_kategorija);}
		if (data.Dress_Celokupni_kostimi_dugme != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Celokupni_kostimi_dugme", data.Dress_Celokupni_kostimi_dugme);}
		//Dekor 0
		if (data.Dress_Zid_0_kategorija != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Zid_0_kategorija", data.Dress_Zid_0_kategorija);}
		if (data.Dress_Zid_0_dugme != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Zid_0_dugme", data.Dress_Zid_0_dugme);}
		if (data.Dress_Pod_0_kategorija != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Pod_0_kategorija", data.Dress_Pod_0_kategorija);}
		if (data.Dress_Pod_0_dugme != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Pod_0_dugme", data.Dress_Pod_0_dugme);}
		if (data.Dress_Tepih_0_kategorija != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Tepih_0_kategorija", data.Dress_Tepih_0_kategorija);}
		if (data.Dress_Tepih_0_dugme != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Tepih_0_dugme", data.Dress_Tepih_0_dugme);}
		if (data.Dress_Wall_Decor_0_kategorija != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Wall_Decor_0_kategorija", data.Dress_Wall_Decor_0_kategorija);}
		if (data.Dress_Wall_Decor_0_dugme != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Wall_Decor_0_dugme", data.Dress_Wall_Decor_0_dugme);}
		if (data.Dress_Floor_Decor_0_kategorija != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Floor_Decor_0_kategorija", data.Dress_Floor_Decor_0_kategorija);}
		if (data.Dress_Floor_Decor_0_dugme != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Floor_Decor_0_dugme", data.Dress_Floor_Decor_0_dugme);}
		//Dekor 1
		if (data.Dress_Zid_1_kategorija != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Zid_1_kategorija", data.Dress_Zid_1_kategorija);}
		if (data.Dress_Zid_1_dugme != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Zid_1_dugme", data.Dress_Zid_1_dugme);}
		if (data.Dress_Pod_1_kategorija != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Pod_1_kategorija", data.Dress_Pod_1_kategorija);}
		if (data.Dress_Pod_1_dugme != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Pod_1_dugme", data.Dress_Pod_1_dugme);}
		if (data.Dress_Tepih_1_kategorija != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Tepih_1_kategorija", data.Dress_Tepih_1_kategorija);}
		if (data.Dress_Tepih_1_dugme != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Tepih_1_dugme", data.Dress_Tepih_1_dugme);}
		if (data.Dress_Wall_Decor_1_kategorija != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Wall_Decor_1_kategorija", data.Dress_Wall_Decor_1_kategorija);}
		if (data.Dress_Wall_Decor_1_dugme != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Wall_Decor_1_dugme", data.Dress_Wall_Decor_1_dugme);}
		if (data.Dress_Floor_Decor_1_kategorija != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Floor_Decor_1_kategorija", data.Dress_Floor_Decor_1_kategorija);}
		if (data.Dress_Floor_Decor_1_dugme != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Floor_Decor_1_dugme", data.Dress_Floor_Decor_1_dugme);}
		//Dekor 2
		if (data.Dress_Zid_2_kategorija != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Zid_2_kategorija", data.Dress_Zid_2_kategorija);}
		if (data.Dress_Zid_2_dugme != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Zid_2_dugme", data.Dress_Zid_2_dugme);}
		if (data.Dress_Pod_2_kategorija != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Pod_2_kategorija", data.Dress_Pod_2_kategorija);}
		if (data.Dress_Pod_2_dugme != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Pod_2_dugme", data.Dress_Pod_2_dugme);}
		if (data.Dress_Tepih_2_kategorija != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Tepih_2_kategorija", data.Dress_Tepih_2_kategorija);}
		if (data.Dress_Tepih_2_dugme != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Tepih_2_dugme", data.Dress_Tepih_2_dugme);}
		if (data.Dress_Wall_Decor_2_kategorija != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Wall_Decor_2_kategorija", data.Dress_Wall_Decor_2_kategorija);}
		if (data.Dress_Wall_Decor_2_dugme != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Wall_Decor_2_dugme", data.Dress_Wall_Decor_2_dugme);}
		if (data.Dress_Floor_Decor_2_kategorija != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Floor_Decor_2_kategorija", data.Dress_Floor_Decor_2_kategorija);}
		if (data.Dress_Floor_Decor_2_dugme != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Floor_Decor_2_dugme", data.Dress_Floor_Decor_2_dugme);}
		//Dekor 3
		if (data.Dress_Zid_3_kategorija != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Zid_3_kategorija", data.Dress_Zid_3_kategorija);}
		if (data.Dress_Zid_3_dugme != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Zid_3_dugme", data.Dress_Zid_3_dugme);}
		if (data.Dress_Pod_3_kategorija != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Pod_3_kategorija", data.Dress_Pod_3_kategorija);}
		if (data.Dress_Pod_3_dugme != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Pod_3_dugme", data.Dress_Pod_3_dugme);}
		if (data.Dress_Tepih_3_kategorija != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Tepih_3_kategorija", data.Dress_Tepih_3_kategorija);}
		if (data.Dress_Tepih_3_dugme != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Tepih_3_dugme", data.Dress_Tepih_3_dugme);}
		if (data.Dress_Wall_Decor_3_kategorija != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Wall_Decor_3_kategorija", data.Dress_Wall_Decor_3_kategorija);}
		if (data.Dress_Wall_Decor_3_dugme != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Wall_Decor_3_dugme", data.Dress_Wall_Decor_3_dugme);}
		if (data.Dress_Floor_Decor_3_kategorija != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Floor_Decor_3_kategorija", data.Dress_Floor_Decor_3_kategorija);}
		if (data.Dress_Floor_Decor_3_dugme != data.defaultna_vrednost) {PlayerPrefs.SetInt("Dress_Floor_Decor_3_dugme", data.Dress_Floor_Decor_3_dugme);}

		// Each of the three lists must hold at least 394 entries. With fewer, the indexer throws
		// ArgumentOutOfRangeException after all earlier keys have already been written.
		for (int i=0; i<394; i++)
		{
			// Either branch writes the key. A non-empty array is stored as is, and an empty one is
			// stored as a new empty array.
			if (data.otkljucani_elementi_[i].Length != 0) {PlayerPrefsX.SetBoolArray("otkljucani_elementi_" + i, data.otkljucani_elementi_[i]);}
			else {PlayerPrefsX.SetBoolArray("otkljucani_elementi_" + i, new bool[] { });}
			if (data.kupljeni_elementi_[i].Length != 0) {PlayerPrefsX.SetBoolArray("kupljeni_elementi_" + i, data.kupljeni_elementi_[i]);}
			else {PlayerPrefsX.SetBoolArray("kupljeni_elementi_" + i, new bool[] { });}
			if (data.pregledani_elementi_[i].Length != 0) {PlayerPrefsX.SetBoolArray("pregledani_elementi_" + i, data.pregledani_elementi_[i]);}
			else {PlayerPrefsX.SetBoolArray("pregledani_elementi_" + i, new bool[] { });}
		}

		// Both count arrays are written without any sentinel or length check.
		PlayerPrefsX.SetIntArray("namirnice", data.namirnice);
		PlayerPrefsX.SetIntArray("napici", data.napici);

		if (data.ulazak_u_dnevnu != data.defaultna_vrednost) {PlayerPrefs.SetInt("ulazak_u_dnevnu", data.ulazak_u_dnevnu);}
		if (data.ulazak_u_spavacu != data.defaultna_vrednost) {PlayerPrefs.SetInt("ulazak_u_spavacu", data.ulazak_u_spavacu);}
		if (data.ulazak_u_kuhinju != data.defaultna_vrednost) {PlayerPrefs.SetInt("ulazak_u_kuhinju", data.ulazak_u_kuhinju);}
		if (data.ulazak_u_zdravlje != data.defaultna_vrednost) {PlayerPrefs.SetInt("ulazak_u_zdravlje", data.ulazak_u_zdravlje);}

		if (data.indeks_zadnje_aktivirane_kategorije != data.defaultna_vrednost) {PlayerPrefs.SetInt("indeks_zadnje_aktivirane_kategorije", data.indeks_zadnje_aktivirane_kategorije);}
		if (data.zapamceni_nivo_dress_up != data.defaultna_vrednost) {PlayerPrefs.SetInt("zapamceni_nivo_dress_up", data.zapamceni_nivo_dress_up);}

		// Stored under "setovan_jezik", the same key Setuj_Podatke reads, not under the field
		// name.
		PlayerPrefs.SetString("setovan_jezik", data.jezik);
		if (data.setovan_indeks_jezik_a != data.defaultna_vrednost) {PlayerPrefs.SetInt ("setovan_indeks_jezik_a", data.setovan_indeks_jezik_a);}
		if (data.jezik_eclipse != data.defaultna_vrednost) {PlayerPrefs.SetInt("jezik_eclipse", data.jezik_eclipse);}
	}
}
