// Stand-in for Game Data Editor's runtime: the TryGet… extension methods on a record's field dictionary (global namespace, as the game calls them without importing GameDataEditor).
using System;
using System.Collections.Generic;
using System.Linq;
using GameDataEditor;

public static class GDEDictionaryExtensions
{
    public static bool TryGetInt(this Dictionary<string, object> dict, string key, out int value)
    {
        object v;
        bool found = dict.TryGetValue(key, out v) && v != null;
        value = found ? Convert.ToInt32(v) : 0;
        return found;
    }

    public static bool TryGetFloat(this Dictionary<string, object> dict, string key, out float value)
    {
        object v;
        bool found = dict.TryGetValue(key, out v) && v != null;
        value = found ? Convert.ToSingle(v) : 0f;
        return found;
    }

    public static bool TryGetBool(this Dictionary<string, object> dict, string key, out bool value)
    {
        object v;
        bool found = dict.TryGetValue(key, out v) && v != null;
        value = found && Convert.ToBoolean(v);
        return found;
    }

    public static bool TryGetString(this Dictionary<string, object> dict, string key, out string value)
    {
        object v;
        dict.TryGetValue(key, out v);
        value = v == null ? null : v.ToString();
        return v != null;
    }

    // Either a record of the data dictionary by its own key, or a field naming a record by key.
    public static bool TryGetCustom<T>(this Dictionary<string, object> dict, string key, out T value) where T : IGDEData, new()
    {
        object v;
        value = dict.TryGetValue(key, out v) && v != null ? GDEDataManager.GetRecord<T>(v as string ?? key) : null;
        return value != null;
    }

    public static bool TryGetCustomList<T>(this Dictionary<string, object> dict, string key, out List<T> value) where T : IGDEData, new()
    {
        object v;
        dict.TryGetValue(key, out v);
        var dataKeys = v as List<object>;
        value = dataKeys == null ? null : dataKeys.Select(k => GDEDataManager.GetRecord<T>((string)k)).ToList();
        return value != null;
    }
}
