/*
 * Holds per-mode settings and progress and serves them through a lazily created ModeInfo
 * singleton. ModeData is a ScriptableObject loaded from Resources, and on the first run, marked by
 * a PlayerPrefs flag, the private asset takes the values of the initial asset. The current mode is
 * stored in PlayerPrefs as 0, 1 or 2, and nowModeData, the car position store and the unlock check
 * all look up the ModeItem whose type matches it.
 */
using UnityEngine;


[System.Serializable]
public class ModeItem
{
    [Header("ModeTye")]
    public ModeTypes ModeTye;
    public bool unlock;
    public bool useOil;
    public bool haveEnteredFreeMode;
    public OilData oilData = new OilData();
    public int unlockStar = 36;
    public Vector3 oldPosition = Vector3.zero;
    public Vector3 oldAngle = Vector3.zero;
    public float usdPrice = 0.99f;
    public string usdBuyKey="FreeMode_0.99";
    /// <summary>
    /// Copies each field of the other item into this one, and oilData is filled in place instead of
    /// being replaced by the other item's reference.
    /// </summary>
    public void CopyData(ModeItem _ModeItem)
    {
        ModeTye = _ModeItem.ModeTye;
        unlock = _ModeItem.unlock;
        useOil = _ModeItem.useOil;
        oilData.CopyData(_ModeItem.oilData);
        unlockStar = _ModeItem.unlockStar;
        oldPosition = _ModeItem.oldPosition;
        oldAngle = _ModeItem.oldAngle;
        haveEnteredFreeMode = _ModeItem.haveEnteredFreeMode;
        usdPrice = _ModeItem.usdPrice;
        usdBuyKey = _ModeItem.usdBuyKey;
    }
}

[System.Serializable]
public class OilData
{
    public bool usdBought;
    public float nowOil = 100;
    public float maxOil = 100;
    public float waitFullOilTime = 1800;
    public float oilUseTime = 300;
    public float usdBuyPrice = 1.99f;
    public string usdBuyKey = "Oil_1";
    public void CopyData(OilData _OilData)
    {
        nowOil = _OilData.nowOil;
        maxOil = _OilData.maxOil;
        waitFullOilTime = _OilData.waitFullOilTime;
        oilUseTime = _OilData.oilUseTime;
        usdBuyPrice = _OilData.usdBuyPrice;
        usdBuyKey = _OilData.usdBuyKey;
        usdBought = _OilData.usdBought;
    }
}

public class ModeData : ScriptableObject
{
    public ModeItem[] modes;
    public void CopyData(ModeData _modeData)
    {
        // Walks this asset's modes by index, so the source needs at least as many entries, in the
        // same order.
        for (int i = 0; i < modes.Length; i++)
        {
            modes[i].CopyData(_modeData.modes[i]);
        }
    }
}



public class ModeInfo: MonoBehaviour
{

    private static ModeInfo sington;
    /// <summary>
    /// The first call creates a GameObject that survives scene loads and adds the component.
    /// Unity's null check also counts a destroyed instance as null, so it would be created again.
    /// </summary>
    public static ModeInfo GetSington()
    {
        if (sington == null)
        {
            GameObject obj = new GameObject();
            obj.name = "ModeInfoSington";
            DontDestroyOnLoad(obj);
            sington = obj.AddComponent<ModeInfo>();
        }
        return sington;
    }

    private ModeData mode_Datas;

    public ModeData modeDatas
    {
        get
        {
            if (mode_Datas == null)
            {
                // On the first run the flag is set and the initial asset's values are copied over
                // the private asset before it is returned.
                if (PlayerPrefs.GetInt("FirstEnterGame_ModeData", 0) == 0)
                {
                    PlayerPrefs.SetInt("FirstEnterGame_ModeData", 1);
                    ModeData _modeDatas = Resources.Load("ModeData_Init") as ModeData;
                    mode_Datas = Resources.Load("Privite/ModeData") as ModeData;
                    mode_Datas.CopyData(_modeDatas);
                }
                else
                {
                    mode_Datas = Resources.Load("Privite/ModeData") as ModeData;
                }
                
            }
            // Runs on every read, not just on load: mode index 2 is made to share mode 1's OilData
            // object, so both modes drain one tank, and at least three modes must exist.
            mode_Datas.modes[2].oilData = mode_Datas.modes[1].oilData;
            return mode_Datas;
        }

        set
        {
            mode_Datas = value;
        }
    }

    public ModeTypes nowModeType
    {
        get
        {
            // Any stored value other than 1 or 2 falls back to LevelMode.
            if (PlayerPrefs.GetInt("ModeTypes",0) == 0)
            {
                return ModeTypes.LevelMode;
            }else if(PlayerPrefs.GetInt("ModeTypes", 0) == 1)
            {
                return ModeTypes.FreeMode1;
            }else if(PlayerPrefs.GetInt("ModeTypes", 0) == 2)
            {
                return ModeTypes.FreeMode2;
            }
            return ModeTypes.LevelMode;
        }

        set
        {
            // Enum values other than these three write nothing, so the stored mode stays as it
            // was.
            if (value == ModeTypes.LevelMode)
            {
                PlayerPrefs.SetInt("ModeTypes",0);
            }
            if (value == ModeTypes.FreeMode1)
            {
                PlayerPrefs.SetInt("ModeTypes", 1);
            }
            if (value == ModeTypes.FreeMode2)
            {
                PlayerPrefs.SetInt("ModeTypes", 2);
            }
        }
    }

    public ModeItem nowModeData
    {
        get
        {
            return GetModeData(nowModeType);
        }

        set
        {
            // Replaces every entry whose type matches the current mode with the given item.
            for(int i=0;i<modeDatas.modes.Length;i++)
            {
                if(modeDatas.modes[i].ModeTye == nowModeType)
                {
                   modeDatas.modes[i] = value;
                }
            }
        }
    }

    public bool IsInFreeMode()
    {
        if (GetSington().nowModeType == ModeTypes.LevelMode)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Linear search that returns the first item with the given type, or null when no item has it.
    /// </summary>
    public ModeItem GetModeData(ModeTypes _modeType = ModeTypes.FreeMode1)
    {
       for(int i=0;i< modeDatas.modes.Length;i++)
        {
            if (modeDatas.modes[i].ModeTye == _modeType)
            {
                return modeDatas.modes[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Both writes go through nowModeData, so each mode keeps its own last car position and angle.
    /// </summary>
    public void StoreCarPosition(Vector3 _position , Vector3 _angle)
    {
        nowModeData.oldPosition = _position;
        nowModeData.oldAngle = _angle;
    }
    public Vector3 oldCarPosition()
    {
        return nowModeData.oldPosition;
    }
    public Vector3 oldCarAngle()
    {
        return nowModeData.oldAngle;
    }

    void Start()
    {

     
    }

    public bool UnlockFreeMode(ModeTypes _modeType = ModeTypes.FreeMode1)
    {
        if (GetModeData(_modeType).unlock )
        {
            return true;
        }
        return false;
    }

    public int NowStarNumber()
    {
        int star = 0;
        // Sums nowStars over level indices 0 through 64.
        for(int i=0;i<65;i++)
        {
            star += Main.Sington().GetNowLevelData(i).nowStars;
        }
        return star;
    }

}
