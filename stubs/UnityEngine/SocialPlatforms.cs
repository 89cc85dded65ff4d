// Stand-in for the Unity engine: the interfaces of UnityEngine.SocialPlatforms that Social and the platforms use.
using System;

namespace UnityEngine.SocialPlatforms
{
    /// <summary>A player known to a social platform.</summary>
    public interface IUserProfile
    {
    }

    /// <summary>The player on this device; Authenticate signs them in and calls back with the result.</summary>
    public interface ILocalUser : IUserProfile
    {
        void Authenticate(Action<bool> callback);
        bool authenticated { get; }
    }

    /// <summary>The player's progress on one achievement (0 to 100 percent).</summary>
    public interface IAchievement
    {
    }

    /// <summary>What Social forwards to the active platform.</summary>
    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ReportScore(long score, string board, Action<bool> callback);
        void ReportProgress(string achievementID, double progress, Action<bool> callback);
    }
}
