/*
 * Saves and deletes app settings in one private Android SharedPreferences file, choosing the typed
 * setter for each value by its runtime type. A string that parses as a JSON object with a "$type"
 * property naming Dictionary<string,string> or List<int> is rebuilt as that type and serialized
 * again before it is stored. Other JSON objects and plain strings are stored as given. Bool, int
 * and DateTime values go through PutBoolean, PutInt and PutLong, and values of any other type are
 * not written.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using GarvaRel.Shared.Interface;
using GarvaRel.Shared.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GarvaRel.Core.Android.Source.Implementation
{
    class AndroidDataPersistenceWrapper : IPlatformDataPersistenceWrapper
    {
        /// <summary>
        /// Every read and write uses this one file name in private mode, so all keys share one
        /// preferences store.
        /// </summary>
        const string PrefsFileName = "GARVAREL_PANIC_PREFS_FILE_NAME";

        public void RemoveDataFromPersistentStorage(string key)
        {
            var prefs = Application.Context.GetSharedPreferences(PrefsFileName, FileCreationMode.Private);
            // The Contains check avoids opening an editor when the key is absent; Apply writes the
            // removal in the background.
            if (prefs.Contains(key))
                prefs.Edit().Remove(key).Apply();
        }

        public void StoreDataInPersistentStorage(Dictionary<string, object> settings)
        {
            var editor = Application.Context.GetSharedPreferences(PrefsFileName, FileCreationMode.Private).Edit();
            // All puts go into this one editor and are saved together by the Commit after the
            // loop, which writes synchronously.
            foreach (var key in settings.Keys)
            {
                var type = settings[key].GetType();
                // The string form is taken for every type: bool and int are parsed back from it,
                // while a DateTime is cast from the original value instead.
                string value = settings[key].ToString();
                if (type == typeof(string))
                {

                    if (IsJsonString(value))
                    {
                        // MetadataPropertyHandling.Ignore leaves "$type" as an ordinary property,
                        // so the next line can read it.
                        var jsonObject = JsonConvert.DeserializeObject<JObject>(value, new JsonSerializerSettings
                        {
                            MetadataPropertyHandling = MetadataPropertyHandling.Ignore
                        });
                        var secretValueType = (string)jsonObject["$type"];
                        if (secretValueType != null)
                        {
                            // Type.GetType resolves the type name and gives null for a name it
                            // cannot find, and a null type matches neither branch below.
                            Type deserializedType = Type.GetType(secretValueType);

                            if (deserializedType == typeof(Dictionary<string, string>))
                            {
                                var secretValue = JsonConvert.SerializeObject(jsonObject.ToObject<Dictionary<string, string>>());
                                editor.PutString(key, secretValue);
                            }
                            else if (deserializedType == typeof(List<int>))
                            {
                                var secretValue = JsonConvert.SerializeObject(jsonObject.ToObject<List<int>>());
                                editor.PutString(key, secretValue);
                            }
                        }
                        else
                        {
                            editor.PutString(key, value);
                        }
                    }
                    else
                    {
                        editor.PutString(key, value);
                    }
                }
                if (type == typeof(bool))
                {
                    editor.PutBoolean(key, Convert.ToBoolean(value));
                }
                if (type == typeof(int))
                {
                    editor.PutInt(key, Convert.ToInt32(value));
                }
                if (type == typeof(DateTime))
                {
                    var dateValue = (DateTime)settings[key];
                    // The DateTime is stored as a long produced by the ToUnixTime extension.
                    editor.PutLong(key, dateValue.ToUnixTime());
                }
            }
            editor.Commit();
        }

        /// <summary>
        /// Treats a string as JSON only if it is not blank, starts with "{" without leading spaces,
        /// and Json.NET parses it without throwing; a parse failure returns false instead of
        /// propagating. Example: "{\"a\":1}" gives true, while "[1,2]", " {\"a\":1}" and "{broken"
        /// give false.
        /// </summary>
        private bool IsJsonString(string str)
        {
            if (string.IsNullOrEmpty(str.Trim()))
                return false;

            try
            {
                //The JSON object must be stored based on SecretValue.cs class
                if (!str.StartsWith("{"))
                    return false;

                JsonConvert.DeserializeObject<object>(str);
                return true;
            }
            catch (Exception _e)
            {
                return false;
            }
        }
    }
}
