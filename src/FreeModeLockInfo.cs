/*
 * Shows, for one mode, either the stars still needed to unlock it or a one-time unlock tip. On
 * Start it writes the unlock target from ModeInfo and the summed stars of the career levels into
 * every text in the two arrays. It then picks which object to show: the star counts while the mode
 * is locked, the tip once the mode is unlocked but not yet entered, and neither after that.
 */
using UnityEngine;
using UnityEngine.UI;
public class FreeModeLockInfo : MonoBehaviour
{

    public Text[] destStarNumber;
    public Text[] nowStarNumber;
    public GameObject StarNumberShowObj;
    public GameObject UnlockTipObj;

    public ModeTypes modeType = ModeTypes.FreeMode1;
    // Use this for initialization
    public void Start()
    {

        SetStarNumberShow();
        SetTipShow();

    }
    public void SetTipShow()
    {
        if(ModeInfo.GetSington().UnlockFreeMode(modeType))
        {
            print(gameObject.name + "**********");
            if (!ModeInfo.GetSington().GetModeData(modeType).haveEnteredFreeMode)
            {
                SetObjActive(StarNumberShowObj, false);
                SetObjActive(UnlockTipObj, true);
            }
            else
            {
                SetObjActive(StarNumberShowObj, false);
                SetObjActive(UnlockTipObj, false);
            }
        }else
        {
            SetObjActive(StarNumberShowObj, true);
            SetObjActive(UnlockTipObj, false);
        }


       
        
    }

    public void SetObjActive(GameObject _obj,bool _active = true)
    {
        // Unity's bool conversion treats both a null and a destroyed object as false, so
        // unassigned slots are skipped.
        if (_obj)
        {
            _obj.SetActive(_active);
        }
    }

    /// <summary>
    /// Reads "FreeModeLock" with a default of 1, so a missing key counts as locked and only a
    /// stored 0 returns false.
    /// </summary>
    public bool FreeModelock()
    {
        if (PlayerPrefs.GetInt("FreeModeLock",1) == 0)
        {
            return false;
        }
        return true;
    }

    public int GetCareerModeStarNumber()
    {
        int _starSum = 0;
        var _keys = Main.Sington().GetKeysBySchema("LevelData");
        // Only the first 30 keys of the LevelData schema are summed, so fewer than 30 keys would
        // index out of range.
        for (int i = 0; i < 30; i++)
        {
            GameDataEditor.GDELevelDataData _levelData;
            Main.Sington().GetGameDate().TryGetCustom(_keys[i],out _levelData);
            _starSum += _levelData.nowStars;
        }
        return _starSum;
    }

    public void SetStarNumberShow()
    {
        int _destStarNumber = ModeInfo.GetSington().GetModeData(modeType).unlockStar;
        int _nowStarNumber = GetCareerModeStarNumber();
        for (int i = 0; i < destStarNumber.Length; i++)
        {
            destStarNumber[i].text = _destStarNumber.ToString();
        }

        for (int i = 0; i < nowStarNumber.Length; i++)
        {
            nowStarNumber[i].text = _nowStarNumber.ToString();
        }
    }
}
