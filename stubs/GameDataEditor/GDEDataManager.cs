// Stand-in for Game Data Editor's runtime: GDEDataManager, the game's data file (a JSON TextAsset under Resources) as a dictionary of records, with saved values kept in PlayerPrefs under "<key>_<field>".
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using UnityEngine;

namespace GameDataEditor
{
    public static class GDEDataManager
    {
        const string schemaField = "_gdeSchema";
        static string dataFilePath = "gde_data";
        static Dictionary<string, object> dataDictionary;
        static readonly Dictionary<string, IGDEData> records = new Dictionary<string, IGDEData>();

        static GDEDataManager()
        {
            EngineHost.Cleared += () => { dataDictionary = null; records.Clear(); };
        }

        public static bool Init(string filePath)
        {
            if (dataDictionary != null && filePath == dataFilePath)
                return true;
            dataFilePath = filePath;
            records.Clear();
            TextAsset asset = Resources.Load(filePath) as TextAsset;
            if (asset == null)
            {
                Debug.Log("GDE data file not found: " + filePath);
                dataDictionary = new Dictionary<string, object>();
                return false;
            }
            using (JsonDocument doc = JsonDocument.Parse(asset.text))
                dataDictionary = (Dictionary<string, object>)ToObject(doc.RootElement);
            return true;
        }

        public static Dictionary<string, object> DataDictionary
        {
            get
            {
                if (dataDictionary == null)
                    Init(dataFilePath);
                return dataDictionary;
            }
        }

        static object ToObject(JsonElement e)
        {
            switch (e.ValueKind)
            {
                case JsonValueKind.Object: return e.EnumerateObject().ToDictionary(p => p.Name, p => ToObject(p.Value));
                case JsonValueKind.Array: return e.EnumerateArray().Select(ToObject).ToList();
                case JsonValueKind.String: return e.GetString();
                case JsonValueKind.Number: return e.GetDouble();
                case JsonValueKind.True: return true;
                case JsonValueKind.False: return false;
                default: return null;
            }
        }

        public static bool Get(string key, out Dictionary<string, object> data)
        {
            object value;
            DataDictionary.TryGetValue(key, out value);
            data = value as Dictionary<string, object>;
            return data != null;
        }

        public static bool GetAllDataKeysBySchema(string schema, out List<string> dataKeys)
        {
            dataKeys = new List<string>();
            foreach (var pair in DataDictionary)
            {
                var record = pair.Value as Dictionary<string, object>;
                object recordSchema;
                if (record != null && record.TryGetValue(schemaField, out recordSchema) && (string)recordSchema == schema)
                    dataKeys.Add(pair.Key);
            }
            return dataKeys.Count > 0;
        }

        // One object per record key, so every reference to a record is the same object.
        internal static T GetRecord<T>(string dataKey) where T : IGDEData, new()
        {
            IGDEData record;
            if (records.TryGetValue(dataKey, out record))
                return record as T;
            Dictionary<string, object> dict;
            if (!Get(dataKey, out dict))
                return null;
            T data = new T();
            records[dataKey] = data;
            data.LoadFromDict(dataKey, dict);
            return data;
        }

        public static int GetInt(string key, int defaultVal) { return PlayerPrefs.GetInt(key, defaultVal); }
        public static void SetInt(string key, int val) { PlayerPrefs.SetInt(key, val); }
        public static float GetFloat(string key, float defaultVal) { return PlayerPrefs.GetFloat(key, defaultVal); }
        public static void SetFloat(string key, float val) { PlayerPrefs.SetFloat(key, val); }
        public static string GetString(string key, string defaultVal) { return PlayerPrefs.GetString(key, defaultVal); }
        public static void SetString(string key, string val) { PlayerPrefs.SetString(key, val); }
        public static bool GetBool(string key, bool defaultVal) { return PlayerPrefs.GetInt(key, defaultVal ? 1 : 0) == 1; }
        public static void SetBool(string key, bool val) { PlayerPrefs.SetInt(key, val ? 1 : 0); }

        public static T GetCustom<T>(string key, T defaultVal) where T : IGDEData, new()
        {
            string dataKey = PlayerPrefs.GetString(key, null);
            return dataKey == null ? defaultVal : GetRecord<T>(dataKey);
        }

        public static void SetCustom<T>(string key, T val) where T : IGDEData
        {
            PlayerPrefs.SetString(key, val == null ? string.Empty : val.Key);
        }

        public static List<T> GetCustomList<T>(string key, List<T> defaultVal) where T : IGDEData, new()
        {
            string dataKeys = PlayerPrefs.GetString(key, null);
            if (dataKeys == null)
                return defaultVal;
            return dataKeys.Split(',', System.StringSplitOptions.RemoveEmptyEntries).Select(GetRecord<T>).ToList();
        }

        public static void SetCustomList<T>(string key, List<T> val) where T : IGDEData
        {
            PlayerPrefs.SetString(key, string.Join(",", val.Select(item => item.Key)));
        }

        public static void ResetToDefault(string dataKey, string fieldName)
        {
            PlayerPrefs.DeleteKey(dataKey + "_" + fieldName);
        }
    }
}
