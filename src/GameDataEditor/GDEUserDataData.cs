/*
 * Holds one keyed record of seventeen user progress values (ints, floats and strings) and keeps it
 * in step with GDEDataManager. LoadFromDict fills the fields from a dictionary of values and then
 * hands off to LoadFromSavedData. That second step overwrites each field with any value stored
 * under "<key>_<field>". The property setters write a changed value straight back under that same
 * composite key. The Reset methods ask the manager to restore stored defaults, then reread the
 * affected fields from the dictionary the manager returns for this key.
 */
using GameDataEditor;
using System.Collections.Generic;

namespace GameDataEditor
{
	/// <summary>
	/// _key comes from the IGDEData base. It is the prefix of every stored name this class reads or
	/// writes, so it must be set before any setter or Reset call.
	/// </summary>
	public class GDEUserDataData : IGDEData
	{
		/// <summary>
		/// Each static name does two jobs: it is the entry looked up in the load dictionary and the
		/// suffix of the stored name. For example, with _key "user" money is stored under
		/// "user_money".
		/// </summary>
		private static string moneyKey = "money";
		private int _money;

		private static string nowlevelKey = "nowlevel";
		private int _nowlevel;

		private static string gamePPKey = "gamePP";
		private int _gamePP;

		private static string maxPPKey = "maxPP";
		private int _maxPP;

		private static string unlockStarsNumberKey = "unlockStarsNumber";
		private int _unlockStarsNumber;

		private static string FreeMode1Key = "FreeMode1";
		private int _FreeMode1;

		private static string FreeMode2Key = "FreeMode2";
		private int _FreeMode2;

		private static string ModeUnlockKey = "ModeUnlock";
		private int _ModeUnlock;

		private static string totalStarsKey = "totalStars";
		private int _totalStars;

		private static string ppAddTimeKey = "ppAddTime";
		private float _ppAddTime;

		private static string gameOilKey = "gameOil";
		private float _gameOil;

		private static string MaxOilKey = "MaxOil";
		private float _MaxOil;

		private static string oilAddTimeKey = "oilAddTime";
		private float _oilAddTime;

		private static string oilUseEmptyTimeKey = "oilUseEmptyTime";
		private float _oilUseEmptyTime;

		private static string nowSceneKey = "nowScene";
		private string _nowScene;

		private static string nowCarKey = "nowCar";
		private string _nowCar;

		private static string nowPlaneKey = "nowPlane";
		private string _nowPlane;


		#region Constructors

		/// <summary>
		/// _key starts empty here, so until a Load method assigns a real key the setters would
		/// write names such as "_money".
		/// </summary>
		public GDEUserDataData() : base()
		{
			_key = string.Empty;
		}

		public GDEUserDataData(string key) : base()
		{
			_key = key;
		}

		#endregion

		#region Load

		/// <summary>
		/// Both branches end in LoadFromSavedData, so stored values always override what the
		/// dictionary supplies.
		/// </summary>
		public override void LoadFromDict(string dataKey, Dictionary<string, object> dict)
		{
			_key = dataKey;

			// With no dictionary, the fields keep their current values as the fallbacks for the
			// stored lookup.
			if (dict == null)
			{
				LoadFromSavedData(dataKey);
				return;
			}

			// The dictionary reads run first so that the fields hold values before the stored
			// lookup uses them as fallbacks; reversing the order would let the dictionary
			// overwrite stored progress.
			dict.TryGetInt(moneyKey, out _money);
			dict.TryGetInt(nowlevelKey, out _nowlevel);
			dict.TryGetInt(gamePPKey, out _gamePP);
			dict.TryGetInt(maxPPKey, out _maxPP);
			dict.TryGetInt(unlockStarsNumberKey, out _unlockStarsNumber);
			dict.TryGetInt(FreeMode1Key, out _FreeMode1);
			dict.TryGetInt(FreeMode2Key, out _FreeMode2);
			dict.TryGetInt(ModeUnlockKey, out _ModeUnlock);
			dict.TryGetInt(totalStarsKey, out _totalStars);
			dict.TryGetFloat(ppAddTimeKey, out _ppAddTime);
			dict.TryGetFloat(gameOilKey, out _gameOil);
			dict.TryGetFloat(MaxOilKey, out _MaxOil);
			dict.TryGetFloat(oilAddTimeKey, out _oilAddTime);
			dict.TryGetFloat(oilUseEmptyTimeKey, out _oilUseEmptyTime);
			dict.TryGetString(nowSceneKey, out _nowScene);
			dict.TryGetString(nowCarKey, out _nowCar);
			dict.TryGetString(nowPlaneKey, out _nowPlane);

			// Example: if dict has money 100 and "<key>_money" is stored as 250, money ends at
			// 250; with nothing stored it stays 100.
			LoadFromSavedData(dataKey);
		}

		/// <summary>
		/// Each Get call passes the field's current value as its fallback, so only fields with a
		/// stored entry change. Callers that want defaults beneath the stored values must fill the
		/// fields first, as LoadFromDict does.
		/// </summary>
		public override void LoadFromSavedData(string dataKey)
		{
			_key = dataKey;

			// The stored name is built the same way as in the money setter and Reset_money, so all
			// three must stay in step if the naming changes.
			_money = GDEDataManager.GetInt(_key + "_" + moneyKey, _money);
			_nowlevel = GDEDataManager.GetInt(_key + "_" + nowlevelKey, _nowlevel);
			_gamePP = GDEDataManager.GetInt(_key + "_" + gamePPKey, _gamePP);
			_maxPP = GDEDataManager.GetInt(_key + "_" + maxPPKey, _maxPP);
			_unlockStarsNumber = GDEDataManager.GetInt(_key + "_" + unlockStarsNumberKey, _unlockStarsNumber);
			_FreeMode1 = GDEDataManager.GetInt(_key + "_" + FreeMode1Key, _FreeMode1);
			_FreeMode2 = GDEDataManager.GetInt(_key + "_" + FreeMode2Key, _FreeMode2);
			_ModeUnlock = GDEDataManager.GetInt(_key + "_" + ModeUnlockKey, _ModeUnlock);
			_totalStars = GDEDataManager.GetInt(_key + "_" + totalStarsKey, _totalStars);
			_ppAddTime = GDEDataManager.GetFloat(_key + "_" + ppAddTimeKey, _ppAddTime);
			_gameOil = GDEDataManager.GetFloat(_key + "_" + gameOilKey, _gameOil);
			_MaxOil = GDEDataManager.GetFloat(_key + "_" + MaxOilKey, _MaxOil);
			_oilAddTime = GDEDataManager.GetFloat(_key + "_" + oilAddTimeKey, _oilAddTime);
			_oilUseEmptyTime = GDEDataManager.GetFloat(_key + "_" + oilUseEmptyTimeKey, _oilUseEmptyTime);
			_nowScene = GDEDataManager.GetString(_key + "_" + nowSceneKey, _nowScene);
			_nowCar = GDEDataManager.GetString(_key + "_" + nowCarKey, _nowCar);
			_nowPlane = GDEDataManager.GetString(_key + "_" + nowPlaneKey, _nowPlane);
		}

		#endregion

		#region Properties

		public int money
		{ 
			get { return _money; }
			// The setter writes to the manager only when the value differs, so assigning the
			// current value causes no store call. It also means a field changed without the setter
			// is not written again on an equal assignment.
			set
			{
				// The int setters below repeat this compare-then-write pattern, each with its own
				// key.
				if ( _money != value)
				{
					_money = value;
					GDEDataManager.SetInt(_key + "_" + moneyKey, _money);
				}
			}
		}

		public int nowlevel
		{ 
			get { return _nowlevel; }
			set
			{
				if ( _nowlevel != value)
				{
					_nowlevel = value;
					GDEDataManager.SetInt(_key + "_" + nowlevelKey, _nowlevel);
				}
			}
		}

		public int gamePP
		{ 
			get { return _gamePP; }
			set
			{
				if ( _gamePP != value)
				{
					_gamePP = value;
					GDEDataManager.SetInt(_key + "_" + gamePPKey, _gamePP);
				}
			}
		}

		public int maxPP
		{ 
			get { return _maxPP; }
			set
			{
				if ( _maxPP != value)
				{
					_maxPP = value;
					GDEDataManager.SetInt(_key + "_" + maxPPKey, _maxPP);
				}
			}
		}

		public int unlockStarsNumber
		{ 
			get { return _unlockStarsNumber; }
			set
			{
				if ( _unlockStarsNumber != value)
				{
					_unlockStarsNumber = value;
					GDEDataManager.SetInt(_key + "_" + unlockStarsNumberKey, _unlockStarsNumber);
				}
			}
		}

		public int FreeMode1
		{ 
			get { return _FreeMode1; }
			set
			{
				if ( _FreeMode1 != value)
				{
					_FreeMode1 = value;
					GDEDataManager.SetInt(_key + "_" + FreeMode1Key, _FreeMode1);
				}
			}
		}

		public int FreeMode2
		{ 
			get { return _FreeMode2; }
			set
			{
				if ( _FreeMode2 != value)
				{
					_FreeMode2 = value;
					GDEDataManager.SetInt(_key + "_" + FreeMode2Key, _FreeMode2);
				}
			}
		}

		public int ModeUnlock
		{ 
			get { return _ModeUnlock; }
			set
			{
				if ( _ModeUnlock != value)
				{
					_ModeUnlock = value;
					GDEDataManager.SetInt(_key + "_" + ModeUnlockKey, _ModeUnlock);
				}
			}
		}

		public int totalStars
		{ 
			get { return _totalStars; }
			set
			{
				if ( _totalStars != value)
				{
					_totalStars = value;
					GDEDataManager.SetInt(_key + "_" + totalStarsKey, _totalStars);
				}
			}
		}

		public float ppAddTime
		{ 
			get { return _ppAddTime; }
			set
			{
				// Float setters compare exactly, so even a tiny change such as 1.0 to 1.0000001
				// triggers a write.
				if ( _ppAddTime != value)
				{
					_ppAddTime = value;
					GDEDataManager.SetFloat(_key + "_" + ppAddTimeKey, _ppAddTime);
				}
			}
		}

		public float gameOil
		{ 
			get { return _gameOil; }
			set
			{
				if ( _gameOil != value)
				{
					_gameOil = value;
					GDEDataManager.SetFloat(_key + "_" + gameOilKey, _gameOil);
				}
			}
		}

		public float MaxOil
		{ 
			get { return _MaxOil; }
			set
			{
				if ( _MaxOil != value)
				{
					_MaxOil = value;
					GDEDataManager.SetFloat(_key + "_" + MaxOilKey, _MaxOil);
				}
			}
		}

		public float oilAddTime
		{ 
			get { return _oilAddTime; }
			set
			{
				if ( _oilAddTime != value)
				{
					_oilAddTime = value;
					GDEDataManager.SetFloat(_key + "_" + oilAddTimeKey, _oilAddTime);
				}
			}
		}

		public float oilUseEmptyTime
		{ 
			get { return _oilUseEmptyTime; }
			set
			{
				if ( _oilUseEmptyTime != value)
				{
					_oilUseEmptyTime = value;
					GDEDataManager.SetFloat(_key + "_" + oilUseEmptyTimeKey, _oilUseEmptyTime);
				}
			}
		}

		public string nowScene
		{ 
			get { return _nowScene; }
			set
			{
				// The string != operator compares contents, so an equal string from another source
				// is not written again. A change to or from null still counts as a change and is
				// passed to SetString.
				if ( _nowScene != value)
				{
					_nowScene = value;
					GDEDataManager.SetString(_key + "_" + nowSceneKey, _nowScene);
				}
			}
		}

		public string nowCar
		{ 
			get { return _nowCar; }
			set
			{
				if ( _nowCar != value)
				{
					_nowCar = value;
					GDEDataManager.SetString(_key + "_" + nowCarKey, _nowCar);
				}
			}
		}

		public string nowPlane
		{ 
			get { return _nowPlane; }
			set
			{
				if ( _nowPlane != value)
				{
					_nowPlane = value;
					GDEDataManager.SetString(_key + "_" + nowPlaneKey, _nowPlane);
				}
			}
		}

		#endregion

		#region Reset

		/// <summary>
		/// Each Reset_ method first restores the stored default, then reads this key's dictionary
		/// from the manager and copies that one entry into the field.
		/// </summary>
		public void Reset_money()
		{
			// The reset has to run before Get; otherwise the reread would pick up the value that
			// is about to be replaced.
			GDEDataManager.ResetToDefault(_key, moneyKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			// The value goes straight into the field rather than through the setter, so nothing is
			// written back to the store by this read.
			dict.TryGetInt(moneyKey, out _money);
		}

		public void Reset_nowlevel()
		{
			GDEDataManager.ResetToDefault(_key, nowlevelKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			// Like Reset_money, this leaves the other fields untouched.
			dict.TryGetInt(nowlevelKey, out _nowlevel);
		}

		public void Reset_gamePP()
		{
			GDEDataManager.ResetToDefault(_key, gamePPKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			dict.TryGetInt(gamePPKey, out _gamePP);
		}

		public void Reset_maxPP()
		{
			GDEDataManager.ResetToDefault(_key, maxPPKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			dict.TryGetInt(maxPPKey, out _maxPP);
		}

		public void Reset_unlockStarsNumber()
		{
			GDEDataManager.ResetToDefault(_key, unlockStarsNumberKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			dict.TryGetInt(unlockStarsNumberKey, out _unlockStarsNumber);
		}

		public void Reset_FreeMode1()
		{
			GDEDataManager.ResetToDefault(_key, FreeMode1Key);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			dict.TryGetInt(FreeMode1Key, out _FreeMode1);
		}

		public void Reset_FreeMode2()
		{
			GDEDataManager.ResetToDefault(_key, FreeMode2Key);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			dict.TryGetInt(FreeMode2Key, out _FreeMode2);
		}

		public void Reset_ModeUnlock()
		{
			GDEDataManager.ResetToDefault(_key, ModeUnlockKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			dict.TryGetInt(ModeUnlockKey, out _ModeUnlock);
		}

		public void Reset_totalStars()
		{
			GDEDataManager.ResetToDefault(_key, totalStarsKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			dict.TryGetInt(totalStarsKey, out _totalStars);
		}

		public void Reset_ppAddTime()
		{
			GDEDataManager.ResetToDefault(_key, ppAddTimeKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			// The float and string resets follow the same sequence, using TryGetFloat or
			// TryGetString to match the field's type.
			dict.TryGetFloat(ppAddTimeKey, out _ppAddTime);
		}

		public void Reset_gameOil()
		{
			GDEDataManager.ResetToDefault(_key, gameOilKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			dict.TryGetFloat(gameOilKey, out _gameOil);
		}

		public void Reset_MaxOil()
		{
			GDEDataManager.ResetToDefault(_key, MaxOilKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			dict.TryGetFloat(MaxOilKey, out _MaxOil);
		}

		public void Reset_oilAddTime()
		{
			GDEDataManager.ResetToDefault(_key, oilAddTimeKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			dict.TryGetFloat(oilAddTimeKey, out _oilAddTime);
		}

		public void Reset_oilUseEmptyTime()
		{
			GDEDataManager.ResetToDefault(_key, oilUseEmptyTimeKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			dict.TryGetFloat(oilUseEmptyTimeKey, out _oilUseEmptyTime);
		}

		public void Reset_nowScene()
		{
			GDEDataManager.ResetToDefault(_key, nowSceneKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			// A string default read here could be null, and the nowScene getter would then return
			// null.
			dict.TryGetString(nowSceneKey, out _nowScene);
		}

		public void Reset_nowCar()
		{
			GDEDataManager.ResetToDefault(_key, nowCarKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			dict.TryGetString(nowCarKey, out _nowCar);
		}

		public void Reset_nowPlane()
		{
			GDEDataManager.ResetToDefault(_key, nowPlaneKey);
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			dict.TryGetString(nowPlaneKey, out _nowPlane);
		}

		/// <summary>
		/// All seventeen stored names are reset before any field is refreshed. The order of the
		/// ResetToDefault calls differs from the field order, but each call handles a separate
		/// name.
		/// </summary>
		public void ResetAll()
		{
			// Adding a field means adding its name here as well, or ResetAll will leave that
			// field's stored value in place.
			GDEDataManager.ResetToDefault(_key, moneyKey);
			GDEDataManager.ResetToDefault(_key, nowlevelKey);
			GDEDataManager.ResetToDefault(_key, nowSceneKey);
			GDEDataManager.ResetToDefault(_key, gamePPKey);
			GDEDataManager.ResetToDefault(_key, maxPPKey);
			GDEDataManager.ResetToDefault(_key, ppAddTimeKey);
			GDEDataManager.ResetToDefault(_key, unlockStarsNumberKey);
			GDEDataManager.ResetToDefault(_key, gameOilKey);
			GDEDataManager.ResetToDefault(_key, MaxOilKey);
			GDEDataManager.ResetToDefault(_key, oilAddTimeKey);
			GDEDataManager.ResetToDefault(_key, nowCarKey);
			GDEDataManager.ResetToDefault(_key, nowPlaneKey);
			GDEDataManager.ResetToDefault(_key, FreeMode1Key);
			GDEDataManager.ResetToDefault(_key, FreeMode2Key);
			GDEDataManager.ResetToDefault(_key, ModeUnlockKey);
			GDEDataManager.ResetToDefault(_key, totalStarsKey);
			GDEDataManager.ResetToDefault(_key, oilUseEmptyTimeKey);
			// A single Get after all the resets serves every field at once instead of one read per
			// field.
			Dictionary<string, object> dict;
			GDEDataManager.Get(_key, out dict);
			// Reloading through LoadFromDict copies every dictionary entry, then lets
			// LoadFromSavedData apply any stored values still present. If Get yields a null
			// dictionary, only that stored lookup runs.
			LoadFromDict(_key, dict);
		}

		#endregion

	}
}
