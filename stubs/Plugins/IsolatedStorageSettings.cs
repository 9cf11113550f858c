// Stand-in for System.IO.IsolatedStorage.IsolatedStorageSettings (a Silverlight / Windows Phone type that .NET lacks): a key-value store kept in a JSON file.
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace System.IO.IsolatedStorage
{
    public sealed class IsolatedStorageSettings
    {
        static readonly object gate = new object();
        static IsolatedStorageSettings applicationSettings;

        /// <summary>The folder of the settings file; the host may point it elsewhere before first use.</summary>
        public static string StorageFolder { get; set; } = Path.Combine(AppContext.BaseDirectory, "IsolatedStorage");

        readonly string filePath;
        readonly Dictionary<string, object> values;

        public IsolatedStorageSettings(string filePath)
        {
            this.filePath = filePath;
            // The values come from plain JSON, so after a reload numbers come back as Int64 or
            // Double and objects as JSON tokens; TryGetValue converts them. The Silverlight class
            // keeps the types through DataContractSerializer.
            values = File.Exists(filePath)
                ? JsonConvert.DeserializeObject<Dictionary<string, object>>(File.ReadAllText(filePath)) ?? new Dictionary<string, object>()
                : new Dictionary<string, object>();
        }

        /// <summary>The file the settings are kept in.</summary>
        public string FilePath => filePath;

        public static IsolatedStorageSettings ApplicationSettings
        {
            get
            {
                lock (gate)
                {
                    return applicationSettings ?? (applicationSettings = new IsolatedStorageSettings(Path.Combine(StorageFolder, "ApplicationSettings.json")));
                }
            }
        }

        public object this[string key]
        {
            get { lock (values) return values[key]; }
            set { lock (values) values[key] = value; }
        }

        public bool Contains(string key)
        {
            lock (values) return values.ContainsKey(key);
        }

        public bool Remove(string key)
        {
            lock (values) return values.Remove(key);
        }

        /// <summary>Values read back from the file come as JSON types; they are converted to the type asked for.</summary>
        public bool TryGetValue<T>(string key, out T value)
        {
            object stored;
            lock (values)
            {
                if (!values.TryGetValue(key, out stored))
                {
                    value = default(T);
                    return false;
                }
            }
            if (stored is T typed)
            {
                value = typed;
                return true;
            }
            try
            {
                value = stored == null ? default(T) : JToken.FromObject(stored).ToObject<T>();
                return true;
            }
            catch (Exception ex) when (ex is JsonException || ex is ArgumentException || ex is FormatException || ex is InvalidCastException)
            {
                value = default(T);
                return false;
            }
        }

        /// <summary>
        /// Changes reach the file only when Save is called, unlike the Silverlight class, which
        /// also saves when the application exits.
        /// </summary>
        public void Save()
        {
            string json;
            lock (values) json = JsonConvert.SerializeObject(values, Formatting.Indented);
            lock (gate)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(filePath));
                var temp = filePath + ".tmp";
                File.WriteAllText(temp, json);
                File.Move(temp, filePath, true);
            }
        }
    }
}
