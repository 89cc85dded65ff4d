/*
 * Connects the game to Google Play Games: it signs the player in, remembers the sign-in in
 * PlayerPrefs so later launches sign in again, reports scores and achievements, and saves or loads
 * progress as cloud saved games. Save and load share one path: both pick or name a saved game and
 * open it with conflict resolution, then SavedGameOpened writes or reads depending on mSaving, so
 * that flag must be set before the open completes. Sign-in results and saved-game checks go to a
 * login dialog and, only in scene 1, to the settings screen. Logovan tracks sign-in as this script
 * saw it, while some calls check the platform's own authenticated state instead.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;


public class GPlaySkripta : MonoBehaviour {
    /// <summary>
    /// Set only after a sign-in this script completed or observed, and cleared by IzlogujSe; it
    /// gates achievements, cloud saves and the saved-game check for settings.
    /// </summary>
    private bool Logovan;
    /// <summary>
    /// When true, the next successful sign-in fetches the saved-game list once and reports the
    /// result to the login dialog; LogovanJe resets it so the fetch is not repeated.
    /// </summary>
    public bool loadujIgruPoLoginu;
    public Transform LogintoSaveloadgame;
    public GameObject SettingsEkran;
    /// <summary>
    /// True while a sign-in started by LogujSe is in progress; it is cleared on both success and
    /// failure.
    /// </summary>
    private bool loguje_se;

    //LEADERBOARDS
    private string[] LeaderBoardIds = new string[9] { "YOUR_LEADERBOARD_ID_0", "YOUR_LEADERBOARD_ID_1", "YOUR_LEADERBOARD_ID_2", "YOUR_LEADERBOARD_ID_3", "YOUR_LEADERBOARD_ID_4", "YOUR_LEADERBOARD_ID_5", "YOUR_LEADERBOARD_ID_6", "YOUR_LEADERBOARD_ID_7", "YOUR_LEADERBOARD_ID_8" };
    /// <summary>
    /// Indexed by OtkljucajAch, so valid indices are 0 to 4.
    /// </summary>
    private string[] AchIDs = new string[5] { "YOUR_ACHIEVEMENT_ID_0", "YOUR_ACHIEVEMENT_ID_1", "YOUR_ACHIEVEMENT_ID_2", "YOUR_ACHIEVEMENT_ID_3", "YOUR_ACHIEVEMENT_ID_4" };

    /// <summary>
    /// Chooses the branch in SavedGameOpened: true writes current progress and false reads it.
    /// SaveToCloud and LoadFromCloud set it before their asynchronous open starts.
    /// </summary>
    private bool mSaving;
    /// <summary>
    /// Optional cover image for saved games; it stays null until CaptureScreenshot runs, and saves
    /// then carry no image.
    /// </summary>
    private Texture2D mScreenImage;
    /// <summary>
    /// File name AutoSave writes to; a successful load replaces it with the loaded file's name, so
    /// later autosaves overwrite that file.
    /// </summary>
    private string mAutoSaveName = "Autosave";

    void Start()
    {
        if (Logovan || loguje_se)
        {
            Debug.LogWarning("Ignoring repeated call to Authenticate().");
            return;
        }
        // enable Save UI
        PlayGamesClientConfiguration konfiguracija = new PlayGamesClientConfiguration.Builder()
                .EnableSavedGames()
                .Build();
        // The configuration with saved games enabled is installed before Activate makes Play Games
        // the active Social platform, which every later cast of Social.Active to PlayGamesPlatform
        // depends on.
        PlayGamesPlatform.InitializeInstance(konfiguracija);
        PlayGamesPlatform.DebugLogEnabled = true;
        PlayGamesPlatform.Activate();
            

        // Only the key's presence matters: it is written on each successful sign-in and deleted on
        // sign-out, so a player who signed in before is signed in again at launch.
        if (PlayerPrefs.HasKey("LogovanSaGoogle"))
            LogujSe();
    }
    
    public void pom1()
    {
    }

    public void pom2()
    {
    }

    /// <summary>
    /// Reads the platform's authentication state directly, independent of Logovan.
    /// </summary>
    public bool JelLogovan()
    {
        return Social.localUser.authenticated;
    }


    public void ProveriSignIn()
    {
        if (JelLogovan())
            LogovanJe();
        else
            NijeLogovan();
    }

    /// <summary>
    /// Runs after every successful sign-in. The fetch reads from the network only, so cached saves
    /// do not count.
    /// </summary>
    void LogovanJe()
    {
        if (loadujIgruPoLoginu){
            loadujIgruPoLoginu = false;

            ((PlayGamesPlatform)Social.Active).SavedGame.FetchAllSavedGames(DataSource.ReadNetworkOnly,
                (status, game) => FetchCallback(status, game));
        }

    }

    void NijeLogovan()
    {

    }

    /// <summary>
    /// Success with at least one save calls ImaLoadIgre, success with none calls Quit, and a failed
    /// fetch calls GreskaKodLogovanja on the dialog; nothing happens when no dialog transform is
    /// assigned.
    /// </summary>
    void FetchCallback(SavedGameRequestStatus status, List<ISavedGameMetadata> game) {
        if (status == SavedGameRequestStatus.Success)
        {
            Debug.Log("FetchCallback (status == SavedGameRequestStatus.Success) ");
            if (game.Count > 0)
            {
                Debug.Log("FetchCallback (game.Count > 0) ");
                if (LogintoSaveloadgame != null)
                {
                    LogintoSaveloadgame.GetComponent<LoginDijalogGoogleGameServices>().ImaLoadIgre();
                }
            }
            else
            {
                Debug.Log("FetchCallback (game.Count == 0) -> Quit");
                if (LogintoSaveloadgame != null)
                {
                    LogintoSaveloadgame.GetComponent<LoginDijalogGoogleGameServices>().Quit();
                }
            }
        }
        else {
            Debug.Log("FetchCallback (status != SavedGameRequestStatus.Success) ");
            if (LogintoSaveloadgame != null)
            {
                LogintoSaveloadgame.GetComponent<LoginDijalogGoogleGameServices>().GreskaKodLogovanja();
            }
        }
    }

    /// <summary>
    /// Reports to the settings screen whether cloud saves exist; when Logovan is false it reports
    /// false without contacting the service.
    /// </summary>
    public void SettingsProvera()
    {
        if (Logovan)
        {
		Debug.Log ("Settings provera");
            ((PlayGamesPlatform)Social.Active).SavedGame.FetchAllSavedGames(DataSource.ReadNetworkOnly,
                (status, game) => FetchCallback2(status, game));
        }
        else {
		Debug.Log ("Settings provera -> nije logovan -> nema saveove");
            ImaSaveove(false);
        }
    }

    /// <summary>
    /// Forwarded only while scene 1 is loaded, so SettingsEkran needs to be assigned only in that
    /// scene.
    /// </summary>
    void ImaSaveove(bool imasaveove)
    {
        if (Application.loadedLevel == 1)
        {
            Debug.Log("Application.loadedLevel == 1 GPlaySkripta -> imasaveove : " + imasaveove);
            SettingsEkran.transform.GetComponent<Settings_Ekran>().ImaSaveove(imasaveove);
        }
    }


    /// <summary>
    /// A failed fetch is reported the same way as having no saves.
    /// </summary>
    void FetchCallback2(SavedGameRequestStatus status, List<ISavedGameMetadata> game) {
        if (status == SavedGameRequestStatus.Success) {
            if (game.Count > 0)
                ImaSaveove(true);
            else
                ImaSaveove(false);
        }
        else
            ImaSaveove(false);
    }


    /// <summary>
    /// Clears both the in-memory flag and the PlayerPrefs key, so the next launch does not sign in
    /// automatically.
    /// </summary>
    public void IzlogujSe()
    {
        Logovan = false;
        PlayerPrefs.DeleteKey("LogovanSaGoogle");
        ((PlayGamesPlatform)Social.Active).SignOut();
        Debug.Log("izlogovao se");
        if (Application.loadedLevel == 1)
        {
            SettingsEkran.SendMessage("IzlogovaoSe");
        }
    }

    /// <summary>
    /// If the platform is already authenticated it skips the sign-in dialog and runs the same steps
    /// as LogovanCallback inline. On failure it starts a coroutine that keeps checking, in case
    /// authentication completes after the callback reported failure.
    /// </summary>
    public void LogujSe()
    {
        Komunikacija.Sistem.ZabraniChathead();
        loguje_se = true;
        Debug.Log("krece logovanje");
        if (!Social.localUser.authenticated)
        {
            Social.localUser.Authenticate((bool success) =>
            {
                if (success)
                {
                    LogovanCallback();                   
                }
                else
                {
                    Debug.Log("greska u logovanju");
                    loguje_se = false;
                    NijeLogovan();
                    StartCoroutine(ProveraLogovanjaKorutina());

                }
            });
        }
        else
        {
            LogovanJe();
            Debug.Log("logovao se konacno");
            Logovan = true;
            PlayerPrefs.SetString("LogovanSaGoogle", "aaa");
            if (Application.loadedLevel == 1)
            {
                SettingsEkran.SendMessage("UlogovaoSe");
            }
            loguje_se = false;
        }

    }

    /// <summary>
    /// Polls up to 10 times and waits 0.5 seconds after each miss, so it gives up after about 5
    /// seconds; the first time the platform reports authenticated it runs LogovanCallback once and
    /// stops.
    /// </summary>
    IEnumerator ProveraLogovanjaKorutina()
    {
        int brojac = 0;
        while (brojac < 10)
        {

            if (!JelLogovan())
            {
                NijeLogovan();
                yield return new WaitForSeconds(0.5f);
            }
            else
            {
                LogovanCallback();
                yield return null;
                break;
            }

            ++brojac;
        }
    }

    /// <summary>
    /// Shared success path: fetch saves if requested, set Logovan, store the sign-in key, notify
    /// the settings screen in scene 1, and clear the in-progress flag.
    /// </summary>
    private void LogovanCallback()
    {

        LogovanJe();
        Debug.Log("logovao se konacno");
        Logovan = true;
        PlayerPrefs.SetString("LogovanSaGoogle", "aaa");
        Debug.Log("logovao se");
        if (Application.loadedLevel == 1)
        {
            SettingsEkran.SendMessage ("UlogovaoSe");
        }
        loguje_se = false;

    }

    /// <summary>
    /// Reports 100 percent progress, which unlocks the achievement. It is skipped silently unless
    /// Logovan is set, and an ach outside 0 to 4 throws.
    /// </summary>
    public void OtkljucajAch(int ach)
    {
        Debug.Log("otkljucava ach " + ach);
        if (Logovan)
        {
            Social.ReportProgress(AchIDs[ach], 100.0f, (success) => { });
        }
    }


    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Checks the platform's own authenticated state, not Logovan. leader indexes LeaderBoardIds,
    /// so it must be 0 to 8, and the result callback ignores failures.
    /// </summary>
    public void SendScore(int score, int leader)
    {
		
		Debug.Log("igrica br: " + leader + " salje skor: " + score);
        if (Social.localUser.authenticated)
        {
            Social.ReportScore(score, LeaderBoardIds[leader], (success) =>
            {
            });
        }
    }

    /// <summary>
    /// When not signed in it authenticates first; on success it records the sign-in (flag and
    /// PlayerPrefs key) and opens the requested leaderboard, and on failure it only logs.
    /// </summary>
    public void ShowLeaderBoard(int indexLeaderboard)
    {
        Komunikacija.Sistem.ZabraniChathead();
	Debug.Log ("prikazi leaderboard " + indexLeaderboard);
        if (Social.localUser.authenticated)
        {
            ((PlayGamesPlatform)Social.Active).ShowLeaderboardUI(LeaderBoardIds[indexLeaderboard]);
        }
        else
        {
            Social.localUser.Authenticate((bool success) =>
            {
                if (success)
                {
                    Logovan = true;

                    PlayerPrefs.SetString("LogovanSaGoogle", "aaa");

                    ((PlayGamesPlatform)Social.Active).ShowLeaderboardUI(LeaderBoardIds[indexLeaderboard]);

                }

                else
                {
                    Debug.Log("greska u logovanju");

                }
            });
        }
    }

    /// <summary>
    /// Passing null makes SaveToCloud show the selection UI instead of writing the autosave file.
    /// </summary>
    public void _SaveToCloud()
    {
        Komunikacija.Sistem.ZabraniChathead();

        SaveToCloud(null);
    }

    public void _LoadFromCloud()
    {
        Komunikacija.Sistem.ZabraniChathead();

        LoadFromCloud();
    }

    // Attempts to save silently if already logged on.
    public void AutoSave()
    {
        // Writes straight to the file named by mAutoSaveName with no UI, and does nothing when
        // Logovan is false.
        if (Logovan)
        {
            SaveToCloud(mAutoSaveName);
        }
        
    }

    /// <summary>
    /// A null array means the saved game held no data, and current progress is left untouched.
    /// Otherwise the bytes go to SaveGame.control and scene 0 is reloaded so the game restarts from
    /// the loaded state.
    /// </summary>
    private void ProcessCloudData(byte[] cloudData)
    {
        if (cloudData == null)
        {
            Debug.Log("No data saved to the cloud yet...");
            return;
        }
        Debug.Log("Decoding cloud data from bytes. cloudData lenght = " + cloudData.Length);

	SaveGame.control.SetPlayerData(cloudData);


        Debug.Log("Merging with existing game progress.");
        Application.LoadLevel(0);
    }

    /// <summary>
    /// mSaving is cleared before the UI opens, so SavedGameOpened reads rather than writes. The UI
    /// shows one entry, offers no create option and allows deleting.
    /// </summary>
    public void LoadFromCloud()
    {
        Debug.Log("Loading game progress from the cloud.");
        mSaving = false;
        ((PlayGamesPlatform)Social.Active).SavedGame.ShowSelectSavedGameUI("Select saved game to load",
            /*maxDisplayed=*/1, /*showCreateSaveUI=*/false, /*showDeleteSaveUI=*/true,
            (status, game) => SavedGameSelected(status, game));
    }

    // Shows the Cloud UI and provides the callback to check for selection an call the SaveGame.
    void SaveToCloud(string filename)
    {
        // Nothing happens when Logovan is false. With a file name it opens that file directly and
        // keeps the conflicting version with the longest play time; with null it lets the player
        // pick one of up to four saves or create a new one.
        if (Logovan)
        {
            Debug.Log("Saving progress to the cloud...");
            mSaving = true;
            if (filename == null)
            {
                ((PlayGamesPlatform)Social.Active).SavedGame.ShowSelectSavedGameUI("Save game progress",
                    /*maxDisplayed=*/4, /*showCreateSaveUI=*/true, /*showDeleteSaveUI=*/true,
                    (status, game) => SavedGameSelected(status, game));
            }
            else
            {
                ((PlayGamesPlatform)Social.Active).SavedGame.OpenWithAutomaticConflictResolution(filename,
                    DataSource.ReadCacheOrNetwork, ConflictResolutionStrategy.UseLongestPlaytime,
                    SavedGameOpened);
            }
        }
    }

    // Callback forked from Save and Load that checks for selection made and calls OpenSavedGame
    public void SavedGameSelected(SelectUIStatus status, ISavedGameMetadata game)
    {
        // A newly created save slot may come back without a file name, so when saving a unique
        // name is built from the current time, "save" followed by DateTime.Now.ToBinary(). Loads
        // open the chosen file as it is. A cancel or an error only logs a warning.
        if (status == SelectUIStatus.SavedGameSelected)
        {
            // handle selected game save
            string filename = game.Filename;
            Debug.Log("opening saved game:  " + game);
            if (mSaving)
            {
                if (filename == null || filename.Length == 0)
                {
                    filename = "save" + System.DateTime.Now.ToBinary();
                }
            }

            (((PlayGamesPlatform)Social.Active).SavedGame).OpenWithAutomaticConflictResolution(filename, DataSource.ReadCacheOrNetwork,
                ConflictResolutionStrategy.UseLongestPlaytime, SavedGameOpened);
        }
        else
        {
            // handle cancel or error
            Debug.LogWarning("Error selecting save game: " + status);
        }
    }

    // for reference http://stackoverflow.com/questions/472906/converting-a-string-to-byte-array-without-using-an-encoding-byte-by-byte
    public byte[] GetBytes(string str)
    {
        // Copies the raw UTF-16 code units without any text encoding, two bytes per char, so "ab"
        // becomes 4 bytes.
        byte[] bytes = new byte[str.Length * sizeof(char)];
        System.Buffer.BlockCopy(str.ToCharArray(), 0, bytes, 0, bytes.Length);
        return bytes;
    }

    // for reference http://stackoverflow.com/questions/472906/converting-a-string-to-byte-array-without-using-an-encoding-byte-by-byte
    public string GetString(byte[] bytes)
    {
        // Inverse of GetBytes; it expects an even byte count, two bytes per char.
        char[] chars = new char[bytes.Length / sizeof(char)];
        System.Buffer.BlockCopy(bytes, 0, chars, 0, bytes.Length);
        return new string(chars);
    }

        // opens the save game wither by loading data or by writing data. 
    public void SavedGameOpened(SavedGameRequestStatus status, ISavedGameMetadata game)
    {
        // On success it branches on mSaving: writing commits the bytes from SaveGame.control with
        // new metadata, and reading first remembers the file name for later autosaves, then reads
        // its bytes. A failed open only logs.
        if (status == SavedGameRequestStatus.Success)
        {
            if (mSaving)
            {
                // handle reading or writing of saved game.

                byte[] pngData = (mScreenImage != null) ? mScreenImage.EncodeToPNG() : null;

                Debug.Log("Saving to " + game);
                
		byte[] data = SaveGame.control.GetPlayerData();


                string desc = string.Empty;
                // The autosave file gets its name as a prefix, so it can be told apart in the
                // selection UI.
                if (game.Filename == mAutoSaveName)
                {
			desc = mAutoSaveName + " Level : " + Leveli_Glavna.trenutni_nivo + " at " + System.DateTime.Now;
                }
                else
                {
			desc = "Level : " + Leveli_Glavna.trenutni_nivo + " at " + System.DateTime.Now;
                }

                // A missing key yields 0, so the save records no play time; longest-playtime
                // conflict resolution compares this value. Example: 3600 stored seconds become a
                // one-hour TimeSpan.
                float ukupno_vreme_u_igrici_float = PlayerPrefs.GetFloat("ukupnoVremeUApplikaciji", 0);
                TimeSpan ukupno_vreme_u_igrici_timespan = TimeSpan.FromSeconds(ukupno_vreme_u_igrici_float);

                SavedGameMetadataUpdate.Builder builder = new SavedGameMetadataUpdate.Builder()
                        .WithUpdatedPlayedTime(ukupno_vreme_u_igrici_timespan)
                        .WithUpdatedDescription(desc);
                if (pngData != null)
                {
                    Debug.Log("Save image of len " + pngData.Length);
                    builder = builder.WithUpdatedPngCoverImage(pngData);
                }
                else
                    Debug.Log("No image avail");

                SavedGameMetadataUpdate updatedMetadata = builder.Build();
                (((PlayGamesPlatform)Social.Active).SavedGame).CommitUpdate(game, updatedMetadata, data, SavedGameWritten);
            }
            else
            {
                mAutoSaveName = game.Filename;
                ((PlayGamesPlatform)Social.Active).SavedGame.ReadBinaryData(game, SavedGameLoaded);
            }
        }
        else
        {
            Debug.LogWarning("Error opening game: " + status);
        }
    }

        // reads data from a saved game
    public void SavedGameLoaded(SavedGameRequestStatus status, byte[] data)
    {
        // Only a successful read reaches ProcessCloudData, which replaces progress and reloads the
        // scene.
        if (status == SavedGameRequestStatus.Success)
        {
            // handle processing the byte array data
            Debug.Log("SaveGameLoaded, success=" + status);
            ProcessCloudData(data);
        }
        else
        {
            Debug.LogWarning("Error reading game: " + status);
        }
    }

        // writes data to a saved game
    public void SavedGameWritten(SavedGameRequestStatus status, ISavedGameMetadata game)
    {
        // The outcome is only logged; callers get no success or failure signal.
        if (status == SavedGameRequestStatus.Success)
        {
            // handle reading or writing of saved game. 
            Debug.Log("Game " + game.Description + " written");
        }
        else
        {
            Debug.LogWarning("Error saving game: " + status);
        }
    }



    // Capture a screenshot and save it in the image
    public void CaptureScreenshot()
    {
        // The as cast yields null when the resource is missing or is not a Texture2D, and saves
        // are then written without a cover image.
        mScreenImage = (Resources.Load("save") as Texture2D);
    }
}
