/*
 * Lazily creates a single Main object that survives scene loads and initialises GDEDataManager
 * from "gde_data" when first created. It also looks up the saved user and level records and plays
 * sound clips loaded from Resources.
 */
using System.Collections.Generic;
using UnityEngine;
using GameDataEditor;

public class Main : MonoBehaviour
{
    private static Main sington;
    public static Main Sington()
    {
        if (sington == null)
        {
            // The object is kept across scene loads, so this Main and any AudioSources added to it
            // persist from scene to scene.
            GameObject obj = new GameObject();
            obj.name = "MainSington";
            DontDestroyOnLoad(obj);
            sington = obj.AddComponent<Main>();
            // Init runs together with the object's creation, so data is loaded once for each Main
            // that gets created.
            GDEDataManager.Init("gde_data");
        }
        return sington;
    }

    public GDEUserDataData GetUserData()
    {
        GDEUserDataData userData;
        GDEDataManager.DataDictionary.TryGetCustom("UserData", out userData);
        return userData;
    }

    public Dictionary<string, object> GetGameDate()
    {
        return GDEDataManager.DataDictionary;
    }

    public List<string> GetKeysBySchema(string schema)
    {
        List<string> keys;
        GDEDataManager.GetAllDataKeysBySchema(schema, out keys);
        return keys;
    }

    public GDELevelDataData GetNowLevelData(int index)
    {
        GDELevelDataData levelData;
        // index picks a key by position from the LevelData key list. An index outside that list
        // throws an ArgumentOutOfRangeException.
        GDEDataManager.DataDictionary.TryGetCustom(GetKeysBySchema("LevelData")[index], out levelData);
        return levelData;
    }

    public static AudioSource PlaySoundEffect(string name)
    {
        AudioClip clip = Resources.Load(name) as AudioClip;
        if (clip == null)
        {
            return null;
        }
        // Each call adds a new AudioSource, so overlapping sounds play at the same time. The
        // caller receives the source so it can stop or remove it.
        AudioSource source = Sington().gameObject.AddComponent<AudioSource>();
        source.clip = clip;
        source.Play();
        return source;
    }
}
