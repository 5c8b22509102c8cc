/*
 * Holds the saved state of one car. Each value has a private field and a static key suffix.
 * LoadFromDict fills the fields from a data dictionary and then calls LoadFromSavedData. That
 * method reads each field again from GDEDataManager under the record key joined to the suffix,
 * passing the current field value as the second argument. Each property setter writes its value
 * back under the same composite key, but only when the value changes. Paint and wheel entries are
 * GDEItemData records, held both as lists and as now/temp selections.
 */
using GameDataEditor;
using System.Collections.Generic;

namespace GameDataEditor
{
	public class GDECarData : IGDEData
	{
		/// <summary>
		/// Each ...Key string is used both as the dictionary key and as the saved-data suffix.
		/// Changing one means values stored under the old string are no longer found.
		/// </summary>
		private static string isunlcokKey = "isunlcok";
		private bool _isunlcok;

		private static string toshowKey = "toshow";
		private string _toshow;

		private static string paint_listKey = "paint_list";
		private List<GDEItemData> _paint_list;

		private static string wheel_listKey = "wheel_list";
		private List<GDEItemData> _wheel_list;

		private static string nowpaintKey = "nowpaint";
		private GDEItemData _nowpaint;

		private static string temppaintKey = "temppaint";
		private GDEItemData _temppaint;

		private static string nowwheelKey = "nowwheel";
		private GDEItemData _nowwheel;

		private static string tempwheelKey = "tempwheel";
		private GDEItemData _tempwheel;

		private static string moneyKey = "money";
		private int _money;

		private static string upDateMoneyKey = "upDateMoney";
		private int _upDateMoney;

		private static string nowLevelKey = "nowLevel";
		private int _nowLevel;

		private static string speedKey = "speed";
		private int _speed;

		private static string speedAddKey = "speedAdd";
		private int _speedAdd;

		private static string handlKey = "handl";
		private int _handl;

		private static string handlAddKey = "handlAdd";
		private int _handlAdd;

		private static string buycarkeykeyKey = "buycarkeykey";
		private string _buycarkeykey;

		private static string buycarneedrealmoneyKey = "buycarneedrealmoney";
		private string _buycarneedrealmoney;

		private static string watchadKey = "watchad";
		private bool _watchad;

		private static string fullUpdatekeyKey = "fullUpdatekey";
		private string _fullUpdatekey;


		#region Constructors

		/// <summary>
		/// _key stays empty until a Load method sets it. Until then, setters write under a key with
		/// no record prefix.
		/// </summary>
		public GDECarData() : base()
		{
			_key = string.Empty;
		}

		#endregion

		#region Load

		/// <summary>
		/// If dict is null, no dictionary values are read and only saved data is loaded. The fields
		/// then pass whatever they held before the call to the getters.
		/// </summary>
		public override void LoadFromDict(string dataKey, Dictionary<string, object> dict)
		{
			_key = dataKey;

			if (dict == null)
			{
				LoadFromSavedData(dataKey);
				return;
			}

			// Dictionary values are read first so that LoadFromSavedData, called last, hands them
			// on as the second argument of each GDEDataManager getter.
			dict.TryGetBool(isunlcokKey, out _isunlcok);
			dict.TryGetString(toshowKey, out _toshow);
			// The paint and wheel lists and the four now/temp selections arrive as GDEItemData
			// custom records, not as plain values.
			dict.TryGetCustomList(paint_listKey, out _paint_list);
			dict.TryGetCustomList(wheel_listKey, out _wheel_list);
			dict.TryGetCustom(nowpaintKey, out _nowpaint);
			dict.TryGetCustom(temppaintKey, out _temppaint);
			dict.TryGetCustom(nowwheelKey, out _nowwheel);
			dict.TryGetCustom(tempwheelKey, out _tempwheel);
			dict.TryGetInt(moneyKey, out _money);
			dict.TryGetInt(upDateMoneyKey, out _upDateMoney);
			dict.TryGetInt(nowLevelKey, out _nowLevel);
			dict.TryGetInt(speedKey, out _speed);
			dict.TryGetInt(speedAddKey, out _speedAdd);
			dict.TryGetInt(handlKey, out _handl);
			dict.TryGetInt(handlAddKey, out _handlAdd);
			dict.TryGetString(buycarkeykeyKey, out _buycarkeykey);
			dict.TryGetString(buycarneedrealmoneyKey, out _buycarneedrealmoney);
			dict.TryGetBool(watchadKey, out _watchad);
			dict.TryGetString(fullUpdatekeyKey, out _fullUpdatekey);

			LoadFromSavedData(dataKey);
		}

		/// <summary>
		/// With dataKey "X", the money entry is read as "X_money" and the paint list as
		/// "X_paint_list". Every key in this class is built the same way, and the setters below
		/// must build the same strings.
		/// </summary>
		public override void LoadFromSavedData(string dataKey)
		{
			_key = dataKey;

			_isunlcok = GDEDataManager.GetBool(_key + "_" + isunlcokKey, _isunlcok);
			_toshow = GDEDataManager.GetString(_key + "_" + toshowKey, _toshow);
			_paint_list = GDEDataManager.GetCustomList(_key + "_" + paint_listKey, _paint_list);
			_wheel_list = GDEDataManager.GetCustomList(_key + "_" + wheel_listKey, _wheel_list);
			_nowpaint = GDEDataManager.GetCustom(_key + "_" + nowpaintKey, _nowpaint);
			_temppaint = GDEDataManager.GetCustom(_key + "_" + temppaintKey, _temppaint);
			_nowwheel = GDEDataManager.GetCustom(_key + "_" + nowwheelKey, _nowwheel);
			_tempwheel = GDEDataManager.GetCustom(_key + "_" + tempwheelKey, _tempwheel);
			_money = GDEDataManager.GetInt(_key + "_" + moneyKey, _money);
			_upDateMoney = GDEDataManager.GetInt(_key + "_" + upDateMoneyKey, _upDateMoney);
			_nowLevel = GDEDataManager.GetInt(_key + "_" + nowLevelKey, _nowLevel);
			_speed = GDEDataManager.GetInt(_key + "_" + speedKey, _speed);
			_speedAdd = GDEDataManager.GetInt(_key + "_" + speedAddKey, _speedAdd);
			_handl = GDEDataManager.GetInt(_key + "_" + handlKey, _handl);
			_handlAdd = GDEDataManager.GetInt(_key + "_" + handlAddKey, _handlAdd);
			_buycarkeykey = GDEDataManager.GetString(_key + "_" + buycarkeykeyKey, _buycarkeykey);
			_buycarneedrealmoney = GDEDataManager.GetString(_key + "_" + buycarneedrealmoneyKey, _buycarneedrealmoney);
			_watchad = GDEDataManager.GetBool(_key + "_" + watchadKey, _watchad);
			_fullUpdatekey = GDEDataManager.GetString(_key + "_" + fullUpdatekeyKey, _fullUpdatekey);
		}

		#endregion

		#region Properties

		public bool isunlcok
		{ 
			get { return _isunlcok; }
			set
			{
				// The value is written only when it changes, so assigning the current value makes
				// no save call.
				if ( _isunlcok != value)
				{
					_isunlcok = value;
					GDEDataManager.SetBool(_key + "_" + isunlcokKey, _isunlcok);
				}
			}
		}

		public string toshow
		{ 
			get { return _toshow; }
			set
			{
				// For strings, != compares contents, so an equal string from another source does
				// not trigger a save.
				if ( _toshow != value)
				{
					_toshow = value;
					GDEDataManager.SetString(_key + "_" + toshowKey, _toshow);
				}
			}
		}

		public List<GDEItemData> paint_list
		{ 
			get { return _paint_list; }
			set
			{
				// For lists, != compares references. Changing items in place and assigning the
				// same list back does not call SetCustomList; only a different list instance is
				// written.
				if ( _paint_list != value)
				{
					_paint_list = value;
					GDEDataManager.SetCustomList(_key + "_" + paint_listKey, _paint_list);
				}
			}
		}

		public List<GDEItemData> wheel_list
		{ 
			get { return _wheel_list; }
			set
			{
				if ( _wheel_list != value)
				{
					_wheel_list = value;
					GDEDataManager.SetCustomList(_key + "_" + wheel_listKey, _wheel_list);
				}
			}
		}

		public GDEItemData nowpaint
		{ 
			get { return _nowpaint; }
			set
			{
				// GDEItemData defines no equality operator, so this also compares references. A
				// different object with the same content is still written again.
				if ( _nowpaint != value)
				{
					_nowpaint = value;
					GDEDataManager.SetCustom(_key + "_" + nowpaintKey, _nowpaint);
				}
			}
		}

		public GDEItemData temppaint
		{ 
			get { return _temppaint; }
			set
			{
				if ( _temppaint != value)
				{
					_temppaint = value;
					GDEDataManager.SetCustom(_key + "_" + temppaintKey, _temppaint);
				}
			}
		}

		public GDEItemData nowwheel
		{ 
			get { return _nowwheel; }
			set
			{
				if ( _nowwheel != value)
				{
					_nowwheel = value;
					GDEDataManager.SetCustom(_key + "_" + nowwheelKey, _nowwheel);
				}
			}
		}

		public GDEItemData tempwheel
		{ 
			get { return _tempwheel; }
			set
			{
				if ( _tempwheel != value)
				{
					_tempwheel = value;
					GDEDataManager.SetCustom(_key + "_" + tempwheelKey, _tempwheel);
				}
			}
		}

		public int money
		{ 
			get { return _money; }
			set
			{
				if ( _money != value)
				{
					_money = value;
					// Every distinct value is saved immediately, so a loop that changes money in
					// small steps makes one save call per step.
					GDEDataManager.SetInt(_key + "_" + moneyKey, _money);
				}
			}
		}

		public int upDateMoney
		{ 
			get { return _upDateMoney; }
			set
			{
				if ( _upDateMoney != value)
				{
					_upDateMoney = value;
					GDEDataManager.SetInt(_key + "_" + upDateMoneyKey, _upDateMoney);
				}
			}
		}

		public int nowLevel
		{ 
			get { return _nowLevel; }
			set
			{
				if ( _nowLevel != value)
				{
					_nowLevel = value;
					GDEDataManager.SetInt(_key + "_" + nowLevelKey, _nowLevel);
				}
			}
		}

		public int speed
		{ 
			get { return _speed; }
			set
			{
				if ( _speed != value)
				{
					_speed = value;
					GDEDataManager.SetInt(_key + "_" + speedKey, _speed);
				}
			}
		}

		public int speedAdd
		{ 
			get { return _speedAdd; }
			set
			{
				if ( _speedAdd != value)
				{
					_speedAdd = value;
					GDEDataManager.SetInt(_key + "_" + speedAddKey, _speedAdd);
				}
			}
		}

		public int handl
		{ 
			get { return _handl; }
			set
			{
				if ( _handl != value)
				{
					_handl = value;
					GDEDataManager.SetInt(_key + "_" + handlKey, _handl);
				}
			}
		}

		public int handlAdd
		{ 
			get { return _handlAdd; }
			set
			{
				if ( _handlAdd != value)
				{
					_handlAdd = value;
					GDEDataManager.SetInt(_key + "_" + handlAddKey, _handlAdd);
				}
			}
		}

		public string buycarkeykey
		{ 
			get { return _buycarkeykey; }
			set
			{
				if ( _buycarkeykey != value)
				{
					_buycarkeykey = value;
					GDEDataManager.SetString(_key + "_" + buycarkeykeyKey, _buycarkeykey);
				}
			}
		}

		public string buycarneedrealmoney
		{ 
			get { return _buycarneedrealmoney; }
			set
			{
				if ( _buycarneedrealmoney != value)
				{
					_buycarneedrealmoney = value;
					GDEDataManager.SetString(_key + "_" + buycarneedrealmoneyKey, _buycarneedrealmoney);
				}
			}
		}

		public bool watchad
		{ 
			get { return _watchad; }
			set
			{
				if ( _watchad != value)
				{
					_watchad = value;
					GDEDataManager.SetBool(_key + "_" + watchadKey, _watchad);
				}
			}
		}

		public string fullUpdatekey
		{ 
			get { return _fullUpdatekey; }
			set
			{
				if ( _fullUpdatekey != value)
				{
					_fullUpdatekey = value;
					GDEDataManager.SetString(_key + "_" + fullUpdatekeyKey, _fullUpdatekey);
				}
			}
		}

		#endregion

	}
}
