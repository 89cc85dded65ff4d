// Stand-in for the Unity engine: Social, which forwards to the active social platform, and the local platform it starts with.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    /// <summary>
    /// Entry point to the active social platform. Until a platform is activated it is a local one
    /// whose user signs in at once and which logs reported scores and achievements.
    /// </summary>
    public static class Social
    {
        private static ISocialPlatform active;

        public static ISocialPlatform Active
        {
            get
            {
                if (active == null)
                {
                    active = new LocalSocialPlatform();
                }
                return active;
            }
            set { active = value; }
        }

        public static ILocalUser localUser
        {
            get { return Active.localUser; }
        }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            Active.ReportScore(score, board, callback);
        }

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Active.ReportProgress(achievementID, progress, callback);
        }

        internal static void ResetStatics()
        {
            active = null;
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    /// <summary>
    /// The platform Social uses before any other is activated: one local user that signs in at
    /// once; scores and achievements are logged.
    /// </summary>
    internal sealed class LocalSocialPlatform : ISocialPlatform
    {
        private readonly LocalUser user;

        internal LocalSocialPlatform()
        {
            user = new LocalUser();
        }

        public ILocalUser localUser
        {
            get { return user; }
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (!user.authenticated)
            {
                Debug.LogWarning("Social: ReportScore needs an authenticated user");
                Call(callback, false);
                return;
            }
            Debug.Log("Social: score " + score + " reported to " + board);
            Call(callback, true);
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            if (!user.authenticated)
            {
                Debug.LogWarning("Social: ReportProgress needs an authenticated user");
                Call(callback, false);
                return;
            }
            Debug.Log("Social: achievement " + achievementID + " progress " + progress);
            Call(callback, true);
        }

        private static void Call(Action<bool> callback, bool result)
        {
            if (callback != null)
            {
                callback(result);
            }
        }

        private sealed class LocalUser : ILocalUser
        {
            public bool authenticated { get; private set; }

            public void Authenticate(Action<bool> callback)
            {
                authenticated = true;
                Call(callback, true);
            }
        }
    }
}
