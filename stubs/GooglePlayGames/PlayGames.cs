// Stand-in for the Google Play Games plug-in: no server. A local player is signed in, achievement
// progress is recorded and listed, saved games are files under persistentDataPath/cloud/.
using System;
using System.Collections.Generic;
using System.IO;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesLocalUser : ILocalUser
    {
        public bool authenticated { get; internal set; }
        public string userName { get { return authenticated ? "Local Player" : ""; } }
        /// <summary>
        /// Sign-in always succeeds and the callback runs at once, whereas the plug-in can fail and
        /// calls back later.
        /// </summary>
        public void Authenticate(Action<bool> callback)
        {
            authenticated = true;
            callback(true);
        }
    }

    public class PlayGamesPlatform : ISocialPlatform
    {
        public static PlayGamesPlatform Instance;
        public static bool DebugLogEnabled;
        readonly PlayGamesClientConfiguration configuration;
        readonly PlayGamesLocalUser user = new PlayGamesLocalUser();
        /// <summary>Achievement progress recorded, by id.</summary>
        public readonly Dictionary<string, double> Achievements = new Dictionary<string, double>();

        PlayGamesPlatform(PlayGamesClientConfiguration configuration) { this.configuration = configuration; }

        public static void InitializeInstance(PlayGamesClientConfiguration configuration)
        {
            Instance = new PlayGamesPlatform(configuration);
        }

        public static PlayGamesPlatform Activate()
        {
            if (Instance == null) InitializeInstance(new PlayGamesClientConfiguration.Builder().Build());
            Social.Active = Instance;
            return Instance;
        }

        public ILocalUser localUser { get { return user; } }
        public bool IsAuthenticated() { return user.authenticated; }
        public void SignOut() { user.authenticated = false; }
        public string GetUserEmail() { return user.authenticated ? "player@localhost" : null; }

        public ISavedGameClient SavedGame
        {
            get { return configuration.EnableSavedGames && user.authenticated ? new FileSavedGameClient() : null; }
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            bool ok = user.authenticated;
            if (ok)
            {
                // Progress is kept only in memory, with the highest value reported for each id,
                // and the callback runs at once. The plug-in sends the progress to Play Games
                // instead.
                Achievements[achievementID] = Math.Max(progress, Achievements.TryGetValue(achievementID, out double p) ? p : 0);
                Console.WriteLine("achievement " + achievementID + " " + progress + "%");
            }
            callback?.Invoke(ok);
        }

        /// <summary>
        /// The recorded list is printed instead of the achievements screen being shown.
        /// </summary>
        public void ShowAchievementsUI()
        {
            Console.WriteLine("achievements: " + Achievements.Count);
            foreach (KeyValuePair<string, double> a in Achievements) Console.WriteLine("  " + a.Key + " " + a.Value + "%");
        }
    }
}

namespace GooglePlayGames.BasicApi
{
    public struct PlayGamesClientConfiguration
    {
        public bool EnableSavedGames;

        public class Builder
        {
            bool savedGames;
            public Builder EnableSavedGames() { savedGames = true; return this; }
            public PlayGamesClientConfiguration Build() { return new PlayGamesClientConfiguration { EnableSavedGames = savedGames }; }
        }
    }

    // Types that the first commit's plug-in pieces only name.
    public enum CommonStatusCodes { Success = 0 }
    public enum ResponseStatus { Success = 1 }
    public class PlayerStats { }
}

namespace GooglePlayGames.BasicApi.Multiplayer { public class Invitation { } }
namespace GooglePlayGames.BasicApi.Events { public interface IEvent { } }
namespace GooglePlayGames.Native.PInvoke
{
    public class PlatformConfiguration { }
    public class TokenClient { }
}
namespace Com.Google.Android.Gms.Common.Api
{
    public class Status { }
    public class PendingResult<T> { }
    public class GoogleApiClient { }
}
namespace Com.Google.Android.Gms.Games.Stats
{
    public class PlayerStats { }
    public class Stats_LoadPlayerStatsResultObject { }
}

namespace GooglePlayGames.BasicApi.SavedGame
{
    public enum SelectUIStatus { SavedGameSelected = 1, UserClosedUI = 2, InternalError = -1 }
    public enum SavedGameRequestStatus { Success = 1, InternalError = -2, BadInputError = -4 }
    public enum ConflictResolutionStrategy { UseLongestPlaytime, UseOriginal, UseUnmerged }

    public interface ISavedGameMetadata
    {
        string Filename { get; }
        string Description { get; }
    }

    public class SavedGameMetadataUpdate
    {
        public string Description;

        public class Builder
        {
            readonly SavedGameMetadataUpdate update = new SavedGameMetadataUpdate();
            /// <summary>
            /// The played time and cover image are dropped, so only the description reaches the
            /// saved metadata.
            /// </summary>
            public Builder WithUpdatedPlayedTime(TimeSpan playedTime) { return this; }
            public Builder WithUpdatedDescription(string description) { update.Description = description; return this; }
            public Builder WithUpdatedPngCoverImage(byte[] image) { return this; }
            public SavedGameMetadataUpdate Build() { return update; }
        }
    }

    public interface ISavedGameClient
    {
        void OpenWithAutomaticConflictResolution(string filename, DataSource source, ConflictResolutionStrategy resolutionStrategy,
            Action<SavedGameRequestStatus, ISavedGameMetadata> callback);
        void ShowSelectSavedGameUI(string uiTitle, uint maxDisplayedSavedGames, bool showCreateSaveUI, bool showDeleteSaveUI,
            Action<SelectUIStatus, ISavedGameMetadata> callback);
        void CommitUpdate(ISavedGameMetadata metadata, SavedGameMetadataUpdate updateForMetadata, byte[] updatedBinaryData,
            Action<SavedGameRequestStatus, ISavedGameMetadata> callback);
        void ReadBinaryData(ISavedGameMetadata metadata, Action<SavedGameRequestStatus, byte[]> completedCallback);
    }

    class FileSavedGame : ISavedGameMetadata
    {
        public string Filename { get; set; }
        public string Description { get; set; }
    }

    /// <summary>Each saved game is one file under persistentDataPath/cloud/, apart from PlayerPrefs.</summary>
    class FileSavedGameClient : ISavedGameClient
    {
        static string PathOf(string filename) { return Path.Combine(Application.persistentDataPath, "cloud", filename); }

        public void OpenWithAutomaticConflictResolution(string filename, DataSource source, ConflictResolutionStrategy resolutionStrategy,
            Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
        {
            // Only the filename is checked here. The data source and conflict strategy are
            // ignored, since this stub has no copies to reconcile.
            bool valid = !string.IsNullOrEmpty(filename) && filename.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
            callback(valid ? SavedGameRequestStatus.Success : SavedGameRequestStatus.BadInputError,
                valid ? new FileSavedGame { Filename = filename } : null);
        }

        public void ShowSelectSavedGameUI(string uiTitle, uint maxDisplayedSavedGames, bool showCreateSaveUI, bool showDeleteSaveUI,
            Action<SelectUIStatus, ISavedGameMetadata> callback)
        {
            // No screen is shown, and the callback at once reports a selected save with an empty
            // filename.
            callback(SelectUIStatus.SavedGameSelected, new FileSavedGame { Filename = "" });
        }

        public void CommitUpdate(ISavedGameMetadata metadata, SavedGameMetadataUpdate updateForMetadata, byte[] updatedBinaryData,
            Action<SavedGameRequestStatus, ISavedGameMetadata> callback)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(PathOf(metadata.Filename)));
            File.WriteAllBytes(PathOf(metadata.Filename), updatedBinaryData);
            callback(SavedGameRequestStatus.Success, new FileSavedGame { Filename = metadata.Filename, Description = updateForMetadata.Description });
        }

        public void ReadBinaryData(ISavedGameMetadata metadata, Action<SavedGameRequestStatus, byte[]> completedCallback)
        {
            string path = PathOf(metadata.Filename);
            completedCallback(SavedGameRequestStatus.Success, File.Exists(path) ? File.ReadAllBytes(path) : null);
        }
    }
}
