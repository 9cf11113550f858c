// Stand-in of Android's shared preferences: one file per name under the host's data folder (shared_prefs/NAME.json).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using Android.App;

namespace Android.Content
{
    internal sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
    {
        static readonly Dictionary<string, SharedPreferences> loaded = new Dictionary<string, SharedPreferences>();
        readonly string file;
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        readonly List<ISharedPreferencesOnSharedPreferenceChangeListener> listeners = new List<ISharedPreferencesOnSharedPreferenceChangeListener>();

        internal static SharedPreferences Get(string name)
        {
            lock (loaded)
            {
                if (!loaded.TryGetValue(name ?? "", out var p)) loaded[name ?? ""] = p = new SharedPreferences(name ?? "");
                return p;
            }
        }
        internal static void ForgetLoaded() { lock (loaded) loaded.Clear(); }

        SharedPreferences(string name)
        {
            file = Path.Combine(AndroidHost.DataDir, "shared_prefs", name + ".json");
            if (!File.Exists(file)) return;
            using var doc = JsonDocument.Parse(File.ReadAllText(file));
            foreach (var p in doc.RootElement.EnumerateObject())
            {
                var v = p.Value.GetProperty("v");
                values[p.Name] = p.Value.GetProperty("t").GetString() switch
                {
                    "b" => v.GetBoolean(),
                    "i" => v.GetInt32(),
                    "l" => v.GetInt64(),
                    "f" => v.GetSingle(),
                    "set" => v.EnumerateArray().Select(x => x.GetString()).ToList(),
                    _ => v.GetString(),
                };
            }
        }

        void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            var o = values.ToDictionary(kv => kv.Key, kv => new Dictionary<string, object>
            {
                ["t"] = kv.Value switch { bool _ => "b", int _ => "i", long _ => "l", float _ => "f", ICollection<string> _ => "set", _ => "s" },
                ["v"] = kv.Value,
            });
            File.WriteAllText(file, JsonSerializer.Serialize(o));
        }

        /// <summary>
        /// A stored value of another type gives the default here; Android throws
        /// ClassCastException.
        /// </summary>
        T Read<T>(string key, T def) { lock (values) return values.TryGetValue(key, out var v) && v is T t ? t : def; }
        public IDictionary<string, object> All { get { lock (values) return new Dictionary<string, object>(values); } }
        public bool Contains(string key) { lock (values) return values.ContainsKey(key); }
        public ISharedPreferencesEditor Edit() => new Editor(this);
        public bool GetBoolean(string key, bool defValue) => Read(key, defValue);
        public float GetFloat(string key, float defValue) => Read(key, defValue);
        public int GetInt(string key, int defValue) => Read(key, defValue);
        public long GetLong(string key, long defValue) => Read(key, defValue);
        public string GetString(string key, string defValue) => Read(key, defValue);
        public ICollection<string> GetStringSet(string key, ICollection<string> defValues) => Read(key, defValues);
        /// <summary>
        /// Listeners are held strongly here; Android keeps them weakly, so there a listener not
        /// referenced elsewhere can be collected.
        /// </summary>
        public void RegisterOnSharedPreferenceChangeListener(ISharedPreferencesOnSharedPreferenceChangeListener l) => listeners.Add(l);
        public void UnregisterOnSharedPreferenceChangeListener(ISharedPreferencesOnSharedPreferenceChangeListener l) => listeners.Remove(l);

        sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            readonly SharedPreferences prefs;
            readonly Dictionary<string, object> changes = new Dictionary<string, object>();
            readonly HashSet<string> removed = new HashSet<string>();
            bool clear;
            public Editor(SharedPreferences prefs) { this.prefs = prefs; }
            ISharedPreferencesEditor Put(string key, object value) { changes[key] = value; removed.Remove(key); return this; }
            /// <summary>
            /// Writes the file before returning; Android's Apply updates memory at once and writes
            /// to disk in the background.
            /// </summary>
            public void Apply() => Commit();
            public ISharedPreferencesEditor Clear() { clear = true; return this; }
            public bool Commit()
            {
                List<string> keys;
                lock (prefs.values)
                {
                    if (clear) prefs.values.Clear();
                    foreach (var k in removed) prefs.values.Remove(k);
                    foreach (var kv in changes) if (kv.Value == null) prefs.values.Remove(kv.Key); else prefs.values[kv.Key] = kv.Value;
                    keys = removed.Concat(changes.Keys).ToList();
                    prefs.Save();
                }
                // Listeners run on the committing thread here; Android calls them on the main
                // thread.
                foreach (var l in prefs.listeners.ToList()) foreach (var k in keys) l.OnSharedPreferenceChanged(prefs, k);
                return true;
            }
            public ISharedPreferencesEditor PutBoolean(string key, bool value) => Put(key, value);
            public ISharedPreferencesEditor PutFloat(string key, float value) => Put(key, value);
            public ISharedPreferencesEditor PutInt(string key, int value) => Put(key, value);
            public ISharedPreferencesEditor PutLong(string key, long value) => Put(key, value);
            public ISharedPreferencesEditor PutString(string key, string value) => Put(key, value);
            public ISharedPreferencesEditor PutStringSet(string key, ICollection<string> values) => Put(key, values?.ToList());
            public ISharedPreferencesEditor Remove(string key) { changes.Remove(key); removed.Add(key); return this; }
        }
    }
}
