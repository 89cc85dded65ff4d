// Stand-in for the Google Play Games plugin for Unity (GooglePlayGames), written for this project: a local player who always signs in, scores and achievements written to the log, saved games kept as files.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;

namespace GooglePlayGames.BasicApi
{
    public enum DataSource
    {
        ReadCacheOrNetwork,
        ReadNetworkOnly
    }

    /// <summary>Options for the platform; only whether saved games are enabled matters here.</summary>
    public struct PlayGamesClientConfiguration
    {
        public static readonly PlayGamesClientConfiguration DefaultConfiguration = new Builder().Build();

        private readonly bool enableSavedGames;

        private PlayGamesClientConfiguration(bool enableSavedGames)
        {
            this.enableSavedGames = enableSavedGames;
        }

        public bool EnableSavedGames
        {
            get { return enableSavedGames; }
        }

        public class Builder
        {
            private bool enableSavedGames;

            public Builder EnableSavedGames()
            {
                enableSavedGames = true;
                return this;
            }

            public PlayGamesClientConfiguration Build()
            {
                return new PlayGamesClientConfiguration(enableSavedGames);
            }
        }
    }
}

namespace GooglePlayGames.BasicApi.SavedGame
{
    public enum SavedGameRequestStatus
    {
        Success = 1,
        InternalError = -2,
        AuthenticationError = -3,
        BadInputError = -4
    }

    public enum SelectUIStatus
    {
        SavedGameSelected = 1,
        UserClosedUI = 2,
        AuthenticationError = -3
    }

    public enum ConflictResolutionStrategy
    {
        UseLongestPlaytime
    }

    public interface ISavedGameMetadata
    {
        bool IsOpen { get; }
        string Filename { get; }
        string Description { get; }
        TimeSpan TotalTimePlayed { get; }
    }

    /// <summary>The metadata changes a commit makes; unset fields keep their old values.</summary>
    public struct SavedGameMetadataUpdate
    {
        private readonly string description;
        private readonly TimeSpan? playedTime;

        private SavedGameMetadataUpdate(string description, TimeSpan? playedTime)
        {
            this.description = description;
            this.playedTime = playedTime;
        }

        public bool IsDescriptionUpdated
        {
            get { return description != null; }
        }

        public string UpdatedDescription
        {
            get { return description; }
        }

        public TimeSpan? UpdatedPlayedTime
        {
            get { return playedTime; }
        }

        public class Builder
        {
            private string description;
            private TimeSpan? playedTime;

            public Builder WithUpdatedDescription(string newDescription)
            {
                description = newDescription;
                return this;
            }

            // The cover image is not kept.
            public Builder WithUpdatedPngCoverImage(byte[] newPngCoverImage)
            {
                return this;
            }

            public Builder WithUpdatedPlayedTime(TimeSpan newPlayedTime)
            {
                playedTime = newPlayedTime;
                return this;
            }

            public SavedGameMetadataUpdate Build()
            {
                return new SavedGameMetadataUpdate(description, playedTime);
            }
        }
    }

    public interface ISavedGameClient
    {
        void OpenWithAutomaticConflictResolution(string filename, DataSource source,
            ConflictResolutionStrategy resolutionStrategy, Action<SavedGameRequestStatus, ISavedGameMetadata> callback);

        void ReadBinaryData(ISavedGameMetadata metadata, Action<SavedGameRequestStatus, byte[]> completedCallback);

        void ShowSelectSavedGameUI(string uiTitle, uint maxDisplayedSavedGames, bool showCreateSaveUI,
            bool showDeleteSaveUI, Action<SelectUIStatus, ISavedGameMetadata> callback);

        void CommitUpdate(ISavedGameMetadata metadata, SavedGameMetadataUpdate updateForMetadata, byte[] updatedBinaryData,
            Action<SavedGameRequestStatus, ISavedGameMetadata> callback);

        void FetchAllSavedGames(DataSource source, Action<SavedGameRequestStatus, List<ISavedGameMetadata>> callback);
    }
}

namespace GooglePlayGames
{
    /// <summary>
    /// The Play Games social platform. Activate makes it Social.Active; its local player signs in
    /// whenever asked. Scores are written to the log, achievements too (their progress kept for the session);
    /// saved games are files under Application.persistentDataPath.
    /// </summary>
    public class PlayGamesPlatform : ISocialPlatform
    {
        private static PlayGamesPlatform sInstance;

        private readonly PlayGamesClientConfiguration configuration;
        private readonly PlayGamesLocalUser user;
        private readonly FileSavedGameClient savedGameClient;
        private readonly List<PlayGamesAchievement> achievements = new List<PlayGamesAchievement>();
        private bool authenticated;

        private PlayGamesPlatform(PlayGamesClientConfiguration configuration)
        {
            this.configuration = configuration;
            user = new PlayGamesLocalUser(this);
            savedGameClient = new FileSavedGameClient(this);
        }

        public static bool DebugLogEnabled { get; set; }

        public static PlayGamesPlatform Instance
        {
            get
            {
                if (sInstance == null)
                {
                    Debug.Log("Play Games: initializing with the default configuration");
                    sInstance = new PlayGamesPlatform(PlayGamesClientConfiguration.DefaultConfiguration);
                }
                return sInstance;
            }
        }

        /// <summary>Sets the configuration; ignored once the platform exists, as the plugin does.</summary>
        public static void InitializeInstance(PlayGamesClientConfiguration configuration)
        {
            if (sInstance != null)
            {
                Debug.LogWarning("Play Games: PlayGamesPlatform already initialized; ignoring this call");
                return;
            }
            sInstance = new PlayGamesPlatform(configuration);
        }

        public static PlayGamesPlatform Activate()
        {
            Social.Active = Instance;
            DebugLog("activated as the social platform");
            return sInstance;
        }

        internal bool SavedGamesEnabled
        {
            get { return configuration.EnableSavedGames; }
        }

        public ILocalUser localUser
        {
            get { return user; }
        }

        public ISavedGameClient SavedGame
        {
            get { return savedGameClient; }
        }

        /// <summary>
        /// Sign-in succeeds at once with no UI and calls back true, while the plugin signs in
        /// through Google Play services and can report failure; the local user's Authenticate also
        /// comes here.
        /// </summary>
        public void Authenticate(Action<bool> callback)
        {
            authenticated = true;
            Debug.Log("Play Games: signed in as " + user.userName);
            if (callback != null)
            {
                callback(true);
            }
        }

        public bool IsAuthenticated()
        {
            return authenticated;
        }

        public void SignOut()
        {
            authenticated = false;
            Debug.Log("Play Games: signed out");
        }

        /// <summary>
        /// The score only goes to the log, while the plugin submits it to the leaderboard. Before
        /// sign-in, nothing is logged and the callback gets false.
        /// </summary>
        public void ReportScore(long score, string board, Action<bool> callback)
        {
            bool done = Require("ReportScore");
            if (done)
            {
                Debug.Log("Play Games: score " + score + " reported to leaderboard " + board);
            }
            if (callback != null)
            {
                callback(done);
            }
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            bool done = Require("ReportProgress");
            if (done)
            {
                PlayGamesAchievement achievement = achievements.Find(a => a.id == achievementID);
                if (achievement == null)
                {
                    achievement = new PlayGamesAchievement();
                    achievement.id = achievementID;
                    achievements.Add(achievement);
                }
                achievement.percentCompleted = Math.Max(achievement.percentCompleted, progress);
                Debug.Log("Play Games: achievement " + achievementID + " progress " + progress
                    + (achievement.completed ? " (unlocked)" : ""));
            }
            if (callback != null)
            {
                callback(done);
            }
        }

        /// <summary>
        /// Only writes to the log, while the plugin opens the leaderboard screen.
        /// </summary>
        public void ShowLeaderboardUI(string leaderboardId)
        {
            if (Require("ShowLeaderboardUI"))
            {
                Debug.Log("Play Games: leaderboard UI shown for " + leaderboardId);
            }
        }

        internal static void DebugLog(string message)
        {
            if (DebugLogEnabled)
            {
                Debug.Log("Play Games: " + message);
            }
        }

        private bool Require(string call)
        {
            if (!authenticated)
            {
                Debug.LogError("Play Games: " + call + " can only be called after authentication");
            }
            return authenticated;
        }

        private sealed class PlayGamesLocalUser : ILocalUser
        {
            private readonly PlayGamesPlatform platform;

            internal PlayGamesLocalUser(PlayGamesPlatform platform)
            {
                this.platform = platform;
            }

            public string userName
            {
                // A fixed name, while the plugin gives the signed-in player's display name.
                get { return "Local Player"; }
            }

            public bool authenticated
            {
                get { return platform.IsAuthenticated(); }
            }

            public void Authenticate(Action<bool> callback)
            {
                platform.Authenticate(callback);
            }
        }

        private sealed class PlayGamesAchievement : IAchievement
        {
            public string id { get; set; }
            public double percentCompleted { get; set; }

            public bool completed
            {
                get { return percentCompleted >= 100.0; }
            }
        }
    }

    /// <summary>
    /// Saved games as files in persistentDataPath/PlayGamesSavedGames: NAME.dat holds the data,
    /// NAME.meta the played time, the last change and the description.
    /// Every call needs a signed-in player and answers synchronously.
    /// </summary>
    internal sealed class FileSavedGameClient : ISavedGameClient
    {
        private readonly PlayGamesPlatform platform;

        internal FileSavedGameClient(PlayGamesPlatform platform)
        {
            this.platform = platform;
        }

        private static string Folder
        {
            get { return Path.Combine(Application.persistentDataPath, "PlayGamesSavedGames"); }
        }

        /// <summary>
        /// source and resolutionStrategy are ignored. With only the local file there is no cache or
        /// network to choose between and no conflict to resolve. A name with no .meta file opens as
        /// an empty game, and nothing for it is written until CommitUpdate.
        /// </summary>
        public void OpenWithAutomaticConflictResolution(string filename, DataSource source,
            ConflictResolutionStrategy resolutionStrategy, Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
        {
            SavedGameRequestStatus status = Check("Open");
            if (status != SavedGameRequestStatus.Success)
            {
                callback(status, null);
                return;
            }
            SavedGameFile game = Read(filename) ?? new SavedGameFile(filename, "", TimeSpan.Zero, DateTime.MinValue);
            game.IsOpen = true;
            PlayGamesPlatform.DebugLog("opened saved game " + filename);
            callback(SavedGameRequestStatus.Success, game);
        }

        public void ReadBinaryData(ISavedGameMetadata metadata, Action<SavedGameRequestStatus, byte[]> completedCallback)
        {
            SavedGameRequestStatus status = CheckOpen("ReadBinaryData", metadata);
            if (status != SavedGameRequestStatus.Success)
            {
                completedCallback(status, null);
                return;
            }
            string path = PathOf(metadata.Filename, ".dat");
            byte[] data;
            try
            {
                data = File.Exists(path) ? File.ReadAllBytes(path) : new byte[0];
            }
            catch (IOException e)
            {
                Debug.LogError("Play Games: reading " + metadata.Filename + " failed: " + e.Message);
                completedCallback(SavedGameRequestStatus.InternalError, null);
                return;
            }
            PlayGamesPlatform.DebugLog("read " + data.Length + " bytes from saved game " + metadata.Filename);
            completedCallback(SavedGameRequestStatus.Success, data);
        }

        /// <summary>
        /// Stands in for the player's choice: a new, still unnamed saved game when creating is
        /// offered, otherwise the most recently changed one; with none to pick the UI is closed.
        /// </summary>
        public void ShowSelectSavedGameUI(string uiTitle, uint maxDisplayedSavedGames, bool showCreateSaveUI,
            bool showDeleteSaveUI, Action<SelectUIStatus, ISavedGameMetadata> callback)
        {
            Debug.Log("Play Games: saved game UI \"" + uiTitle + "\"");
            if (Check("ShowSelectSavedGameUI") != SavedGameRequestStatus.Success)
            {
                callback(SelectUIStatus.AuthenticationError, null);
                return;
            }
            // maxDisplayedSavedGames and showDeleteSaveUI are ignored, and no screen is shown; the
            // choice is made here.
            if (showCreateSaveUI)
            {
                Debug.Log("Play Games: new saved game chosen");
                callback(SelectUIStatus.SavedGameSelected, new SavedGameFile("", "", TimeSpan.Zero, DateTime.MinValue));
                return;
            }
            List<ISavedGameMetadata> games = List();
            if (games.Count == 0)
            {
                Debug.Log("Play Games: no saved game to choose; UI closed");
                callback(SelectUIStatus.UserClosedUI, null);
                return;
            }
            Debug.Log("Play Games: saved game " + games[0].Filename + " chosen");
            callback(SelectUIStatus.SavedGameSelected, games[0]);
        }

        public void CommitUpdate(ISavedGameMetadata metadata, SavedGameMetadataUpdate updateForMetadata, byte[] updatedBinaryData,
            Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
        {
            SavedGameRequestStatus status = CheckOpen("CommitUpdate", metadata);
            if (status != SavedGameRequestStatus.Success)
            {
                callback(status, null);
                return;
            }
            SavedGameFile game = new SavedGameFile(metadata.Filename,
                updateForMetadata.IsDescriptionUpdated ? updateForMetadata.UpdatedDescription : metadata.Description,
                updateForMetadata.UpdatedPlayedTime ?? metadata.TotalTimePlayed, DateTime.Now);
            try
            {
                Directory.CreateDirectory(Folder);
                File.WriteAllBytes(PathOf(game.Filename, ".dat"), updatedBinaryData ?? new byte[0]);
                File.WriteAllText(PathOf(game.Filename, ".meta"),
                    game.TotalTimePlayed.Ticks.ToString(CultureInfo.InvariantCulture) + "\n"
                    + game.LastModifiedTimestamp.Ticks.ToString(CultureInfo.InvariantCulture) + "\n"
                    + game.Description);
            }
            catch (IOException e)
            {
                Debug.LogError("Play Games: writing " + metadata.Filename + " failed: " + e.Message);
                callback(SavedGameRequestStatus.InternalError, null);
                return;
            }
            ((SavedGameFile)metadata).IsOpen = false;
            Debug.Log("Play Games: saved game " + game.Filename + " written (" + (updatedBinaryData == null ? 0 : updatedBinaryData.Length)
                + " bytes): " + game.Description);
            callback(SavedGameRequestStatus.Success, game);
        }

        /// <summary>Every saved game on file, the most recently changed first.</summary>
        public void FetchAllSavedGames(DataSource source, Action<SavedGameRequestStatus, List<ISavedGameMetadata>> callback)
        {
            // source is ignored; each call reads the folder again.
            SavedGameRequestStatus status = Check("FetchAllSavedGames");
            List<ISavedGameMetadata> games = status == SavedGameRequestStatus.Success ? List() : new List<ISavedGameMetadata>();
            PlayGamesPlatform.DebugLog("fetched " + games.Count + " saved games");
            callback(status, games);
        }

        private SavedGameRequestStatus Check(string call)
        {
            if (!platform.IsAuthenticated())
            {
                Debug.LogError("Play Games: " + call + " needs a signed-in player");
                return SavedGameRequestStatus.AuthenticationError;
            }
            if (!platform.SavedGamesEnabled)
            {
                Debug.LogError("Play Games: saved games are not enabled in the configuration");
                return SavedGameRequestStatus.InternalError;
            }
            return SavedGameRequestStatus.Success;
        }

        private SavedGameRequestStatus CheckOpen(string call, ISavedGameMetadata metadata)
        {
            SavedGameRequestStatus status = Check(call);
            if (status == SavedGameRequestStatus.Success && !(metadata is SavedGameFile && metadata.IsOpen))
            {
                Debug.LogError("Play Games: " + call + " needs an open saved game");
                status = SavedGameRequestStatus.BadInputError;
            }
            return status;
        }

        private static string PathOf(string filename, string extension)
        {
            return Path.Combine(Folder, filename + extension);
        }

        private static List<ISavedGameMetadata> List()
        {
            List<SavedGameFile> games = new List<SavedGameFile>();
            if (Directory.Exists(Folder))
            {
                foreach (string path in Directory.GetFiles(Folder, "*.meta"))
                {
                    SavedGameFile game = Read(Path.GetFileNameWithoutExtension(path));
                    if (game != null)
                    {
                        games.Add(game);
                    }
                }
            }
            games.Sort((a, b) => b.LastModifiedTimestamp.CompareTo(a.LastModifiedTimestamp));
            return games.ConvertAll(game => (ISavedGameMetadata)game);
        }

        /// <summary>The metadata stored for a saved game, or null if there is none (or it cannot be read).</summary>
        private static SavedGameFile Read(string filename)
        {
            string path = PathOf(filename, ".meta");
            if (!File.Exists(path))
            {
                return null;
            }
            try
            {
                string[] lines = File.ReadAllText(path).Split(new[] { '\n' }, 3);
                return new SavedGameFile(filename, lines.Length > 2 ? lines[2] : "",
                    new TimeSpan(long.Parse(lines[0], CultureInfo.InvariantCulture)),
                    new DateTime(long.Parse(lines[1], CultureInfo.InvariantCulture)));
            }
            catch (Exception e) when (e is IOException || e is FormatException || e is IndexOutOfRangeException)
            {
                Debug.LogError("Play Games: saved game " + filename + " is unreadable: " + e.Message);
                return null;
            }
        }

        private sealed class SavedGameFile : ISavedGameMetadata
        {
            internal SavedGameFile(string filename, string description, TimeSpan played, DateTime modified)
            {
                Filename = filename;
                Description = description;
                TotalTimePlayed = played;
                LastModifiedTimestamp = modified;
            }

            public bool IsOpen { get; set; }
            public string Filename { get; private set; }
            public string Description { get; private set; }
            public TimeSpan TotalTimePlayed { get; private set; }
            public DateTime LastModifiedTimestamp { get; private set; }

            public override string ToString()
            {
                return "[SavedGame: " + Filename + ", \"" + Description + "\", played " + TotalTimePlayed
                    + (IsOpen ? ", open]" : "]");
            }
        }
    }
}
