// Stand-in for the Play Games service (GooglePlayGames, GooglePlayGames.BasicApi): a local player
// signs in at once, and scores and achievement progress are kept here, by id.
using System;
using System.Collections.Generic;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform
    {
        static PlayGamesPlatform instance;

        public static bool DebugLogEnabled;

        /// <summary>
        /// The latest score or progress reported for each leaderboard or achievement id.
        /// </summary>
        public readonly Dictionary<string, double> Reported = new Dictionary<string, double>();

        public static PlayGamesPlatform Instance => instance ??= new PlayGamesPlatform();

        public ILocalUser localUser { get; }

        PlayGamesPlatform()
        {
            localUser = new LocalUser(this);
        }

        /// <summary>
        /// The platform is made once; a later call keeps it, and its signed-in player.
        /// </summary>
        public static void InitializeInstance(PlayGamesClientConfiguration configuration)
        {
            instance ??= new PlayGamesPlatform();
        }

        public static void Activate()
        {
            Social.Active = Instance;
        }

        public void Authenticate(Action<bool> callback, bool silent)
        {
            ((LocalUser)localUser).authenticated = true;
            callback(true);
        }

        public void SignOut()
        {
            ((LocalUser)localUser).authenticated = false;
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            Report(board, score, callback);
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Report(achievementID, progress, callback);
        }

        /// <summary>
        /// Kept and answered true while the player is signed in; false otherwise.
        /// </summary>
        void Report(string id, double value, Action<bool> callback)
        {
            if (localUser.authenticated)
            {
                Reported[id] = value;
            }
            callback(localUser.authenticated);
        }

        class LocalUser : ILocalUser
        {
            readonly PlayGamesPlatform platform;

            public LocalUser(PlayGamesPlatform platform)
            {
                this.platform = platform;
            }

            public bool authenticated { get; set; }

            public void Authenticate(Action<bool> callback)
            {
                platform.Authenticate(callback, false);
            }
        }
    }
}

namespace GooglePlayGames.BasicApi
{
    public class PlayGamesClientConfiguration
    {
        public class Builder
        {
            public PlayGamesClientConfiguration Build()
            {
                return new PlayGamesClientConfiguration();
            }
        }
    }
}
