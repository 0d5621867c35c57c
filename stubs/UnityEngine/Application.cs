// Stand-in for the Unity engine's Application, PlayerPrefs and scene manager: settings read from
// ProjectSettings/ProjectSettings.asset, preferences kept in a file under the persistent data path.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    public static class Application
    {
        static Dictionary<string, string> settings;

        static string Setting(string key)
        {
            if (settings == null)
            {
                string path = Path.Combine(AppContext.BaseDirectory, "ProjectSettings", "ProjectSettings.asset");
                settings = File.ReadAllLines(path).Where(l => l.Contains(':'))
                    .ToDictionary(l => l.Substring(0, l.IndexOf(':')).Trim(), l => l.Substring(l.IndexOf(':') + 1).Trim());
            }
            return settings[key];
        }

        public static string version { get { return Setting("bundleVersion"); } }
        public static string identifier { get { return Setting("applicationIdentifier"); } }

        public static string persistentDataPath
        {
            // Taken from the PERSISTENT_DATA_PATH variable, or else a data folder under the
            // working directory, where Unity uses a fixed per-platform folder for the app.
            get { return Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH") ?? Path.GetFullPath("data"); }
        }

        public static SystemLanguage systemLanguage
        {
            get
            {
                CultureInfo c = CultureInfo.CurrentUICulture;
                switch (c.TwoLetterISOLanguageName)
                {
                    case "ko": return SystemLanguage.Korean;
                    case "en": return SystemLanguage.English;
                    case "ja": return SystemLanguage.Japanese;
                    case "zh": return c.Name.Contains("Hant") || c.Name.EndsWith("TW") ? SystemLanguage.ChineseTraditional : SystemLanguage.ChineseSimplified;
                    case "fr": return SystemLanguage.French;
                    case "id": return SystemLanguage.Indonesian;
                    case "es": return SystemLanguage.Spanish;
                    case "ru": return SystemLanguage.Russian;
                    case "de": return SystemLanguage.German;
                    case "pt": return SystemLanguage.Portuguese;
                    case "vi": return SystemLanguage.Vietnamese;
                    default: return SystemLanguage.Unknown;
                }
            }
        }

        /// <summary>The link opens outside the game, which loses focus and regains it on return.</summary>
        public static void OpenURL(string url)
        {
            Console.WriteLine("open URL " + url);
            Engine.Broadcast("OnApplicationFocus", false);
            Engine.Broadcast("OnApplicationFocus", true);
        }

        public static void Quit()
        {
            if (Engine.QuitRequested) return;
            Console.WriteLine("quit");
            Engine.Broadcast("OnApplicationQuit");
            PlayerPrefs.Save();
            // The process keeps running and the start is expected to read this flag, whereas Unity
            // ends the player.
            Engine.QuitRequested = true;
        }
    }

    public static class PlayerPrefs
    {
        class Store
        {
            public Dictionary<string, int> Ints { get; set; } = new Dictionary<string, int>();
            public Dictionary<string, float> Floats { get; set; } = new Dictionary<string, float>();
            public Dictionary<string, string> Strings { get; set; } = new Dictionary<string, string>();
        }

        static Store store;
        static string loadedFrom;
        static bool dirty;

        static string File_ { get { return Path.Combine(Application.persistentDataPath, "playerprefs.json"); } }

        static Store Data
        {
            get
            {
                if (store == null || loadedFrom != File_)
                {
                    loadedFrom = File_;
                    store = File.Exists(loadedFrom) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(loadedFrom)) : new Store();
                }
                return store;
            }
        }

        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { return Data.Ints.TryGetValue(key, out int v) ? v : defaultValue; }
        public static float GetFloat(string key) { return GetFloat(key, 0f); }
        public static float GetFloat(string key, float defaultValue) { return Data.Floats.TryGetValue(key, out float v) ? v : defaultValue; }
        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue) { return Data.Strings.TryGetValue(key, out string v) ? v : defaultValue; }

        public static void SetInt(string key, int value) { Remove(key); Data.Ints[key] = value; }
        public static void SetFloat(string key, float value) { Remove(key); Data.Floats[key] = value; }
        public static void SetString(string key, string value) { Remove(key); Data.Strings[key] = value; }

        public static void DeleteKey(string key) { Remove(key); }

        static void Remove(string key)
        {
            Data.Ints.Remove(key); Data.Floats.Remove(key); Data.Strings.Remove(key);
            dirty = true;
        }

        /// <summary>For tests: a wiped device.</summary>
        public static void DeleteAll() { store = new Store(); loadedFrom = File_; dirty = true; Save(); }

        public static void Save()
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllText(File_, JsonSerializer.Serialize(Data));
            dirty = false;
        }

        /// <summary>
        /// Engine.Frame calls this at the end of every frame, so changes reach the file within one
        /// frame, unlike Unity, which writes them on Save or when the application quits.
        /// </summary>
        internal static void Flush() { if (dirty) Save(); }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { public string name; }

    public static class SceneManager
    {
        public static void LoadScene(string sceneName) { Engine.pendingScene = sceneName; }
        public static Scene GetActiveScene() { return new Scene { name = Engine.activeScene }; }
    }
}

namespace UnityEngine.Networking { }
namespace UnityEngine.Experimental.Director { }

namespace UnityEngine.UI
{
    public class Text : Behaviour { public string text; }
}

namespace UnityEngine.Analytics
{
    public static class Analytics
    {
        public static void Transaction(string productId, decimal amount, string currency, string receiptPurchaseData, string signature)
        {
            // Only prints the transaction; Unity Analytics sends it to its service.
            Console.WriteLine("log: transaction " + productId + " " + amount + " " + currency);
        }
    }
}
