// Stand-in for the Unity engine's platform services: saved preferences (in memory, or saved to
// the file the player gives so that they last between runs),
// the application, logging, the device id, web requests (a real HTTP GET that honours the
// standard http_proxy setting) and the Android Java bridge (a device: the share intent is
// recorded and printed, not sent).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>();
        static string file;

        public static string GetString(string key) => values.TryGetValue(key, out object v) && v is string s ? s : string.Empty;
        public static int GetInt(string key) => values.TryGetValue(key, out object v) && v is int i ? i : 0;
        public static void SetString(string key, string value) => Set(key, value);
        public static void SetInt(string key, int value) => Set(key, value);

        static void Set(string key, object value)
        {
            values[key] = value;
            if (file != null) File.WriteAllText(file, JsonSerializer.Serialize(values));
        }

        /// <summary>Starts afresh from that file's values (a JSON object: numbers for ints, strings for strings),
        /// saved to it on each set; null: in memory only.</summary>
        public static void UseFile(string path)
        {
            values.Clear();
            file = path;
            if (file == null) return;
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
            if (!File.Exists(file)) return;
            foreach (JsonProperty p in JsonDocument.Parse(File.ReadAllText(file)).RootElement.EnumerateObject())
                values[p.Name] = p.Value.ValueKind == JsonValueKind.Number ? p.Value.GetInt32() : p.Value.GetString();
        }

        /// <summary>Every saved key and value, by key.</summary>
        public static IEnumerable<KeyValuePair<string, object>> All => values.ToList();
    }

    public enum RuntimePlatform { Android }

    public static class Application
    {
        /// <summary>The game's target: on Android, Escape is the phone's back key.</summary>
        public static RuntimePlatform platform => RuntimePlatform.Android;
        public static void OpenURL(string url) => Engine.Print("open: " + url);

        public static void Quit()
        {
            Engine.quitRequested = true;
            Engine.Print("quit");
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Print("log: " + message);
        public static void LogException(Exception exception) => Engine.Print("error: " + exception.GetType().Name + ": " + exception.Message);
    }

    public static class SystemInfo
    {
        /// <summary>A stable id of this machine.</summary>
        public static string deviceUniqueIdentifier =>
            File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : Environment.MachineName;
    }

    public class WWW
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        readonly Task<(string text, string error)> request;

        public WWW(string url) { request = Get(url); }

        static async Task<(string, string)> Get(string url)
        {
            try
            {
                using HttpResponseMessage response = await client.GetAsync(url).ConfigureAwait(false);
                string body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                return (body, response.IsSuccessStatusCode ? null : (int)response.StatusCode + " " + response.ReasonPhrase);
            }
            catch (Exception e) { return (string.Empty, e.Message); }
        }

        public string text => request.Result.text;
        public string error => request.Result.error;
        internal void WaitUntilDone() => request.Wait();

        public static string EscapeURL(string s) => WebUtility.UrlEncode(s);
    }

    public class AndroidJavaObject
    {
        protected readonly string className;
        readonly Dictionary<string, object> extras = new Dictionary<string, object>();
        string action, type;

        public AndroidJavaObject(string className, params object[] args) { this.className = className; }

        /// <summary>An intent records its action, type and extras, and returns itself.</summary>
        public T Call<T>(string methodName, params object[] args)
        {
            switch (methodName)
            {
                case "setAction": action = (string)args[0]; break;
                case "setType": type = (string)args[0]; break;
                case "putExtra": extras[(string)args[0]] = args[1]; break;
                default: throw new NotSupportedException(className + "." + methodName);
            }
            return (T)(object)this;
        }

        /// <summary>An activity started with a send intent prints the shared subject and text.</summary>
        public void Call(string methodName, params object[] args)
        {
            if (methodName != "startActivity") throw new NotSupportedException(className + "." + methodName);
            AndroidJavaObject intent = (AndroidJavaObject)args[0];
            if (intent.action == AndroidJavaClass.ACTION_SEND)
                Engine.Print("share: " + intent.extras[AndroidJavaClass.EXTRA_SUBJECT] + " | " + intent.extras[AndroidJavaClass.EXTRA_TEXT]);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        internal const string ACTION_SEND = "android.intent.action.SEND";
        internal const string EXTRA_SUBJECT = "android.intent.extra.SUBJECT";
        internal const string EXTRA_TEXT = "android.intent.extra.TEXT";

        public AndroidJavaClass(string className) : base(className) { }

        public T GetStatic<T>(string fieldName)
        {
            object value = (className, fieldName) switch
            {
                ("android.content.Intent", "ACTION_SEND") => ACTION_SEND,
                ("android.content.Intent", "EXTRA_SUBJECT") => EXTRA_SUBJECT,
                ("android.content.Intent", "EXTRA_TEXT") => EXTRA_TEXT,
                ("com.unity3d.player.UnityPlayer", "currentActivity") => new AndroidJavaObject("android.app.Activity"),
                _ => throw new NotSupportedException(className + "." + fieldName),
            };
            return (T)value;
        }
    }
}
