// Stand-in for the Unity engine: the interfaces of UnityEngine.SocialPlatforms that Social and the platforms use.
using System;

namespace UnityEngine.SocialPlatforms
{
    /// <summary>A player known to a social platform.</summary>
    public interface IUserProfile
    {
        string userName { get; }
        string id { get; }
    }

    /// <summary>The player on this device; Authenticate signs them in and calls back with the result.</summary>
    public interface ILocalUser : IUserProfile
    {
        void Authenticate(Action<bool> callback);
        bool authenticated { get; }
    }

    /// <summary>A score posted to a leaderboard.</summary>
    public interface IScore
    {
        string leaderboardID { get; set; }
        long value { get; set; }
        string userID { get; }
        DateTime date { get; }
    }

    /// <summary>The player's progress on one achievement (0 to 100 percent).</summary>
    public interface IAchievement
    {
        string id { get; set; }
        double percentCompleted { get; set; }
        bool completed { get; }
    }

    /// <summary>The fixed description of an achievement.</summary>
    public interface IAchievementDescription
    {
        string id { get; set; }
        string title { get; }
    }

    /// <summary>A leaderboard whose scores LoadScores fills in.</summary>
    public interface ILeaderboard
    {
        string id { get; set; }
        IScore[] scores { get; }
        void LoadScores(Action<bool> callback);
    }

    /// <summary>What Social forwards to the active platform.</summary>
    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ReportScore(long score, string board, Action<bool> callback);
        void ReportProgress(string achievementID, double progress, Action<bool> callback);
        void LoadAchievementDescriptions(Action<IAchievementDescription[]> callback);
        void LoadAchievements(Action<IAchievement[]> callback);
        void LoadScores(string leaderboardID, Action<IScore[]> callback);
        ILeaderboard CreateLeaderboard();
        void ShowAchievementsUI();
        void ShowLeaderboardUI();
    }
}
