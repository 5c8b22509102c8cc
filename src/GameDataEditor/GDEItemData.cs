/*
 * Holds the saved state of one item record: an unlock flag and a resource string. GDECarData uses
 * this type for its paint and wheel entries. Values are loaded and saved the same way as in
 * GDECarData, under the record key joined to each suffix.
 */
using GameDataEditor;
using System.Collections.Generic;

namespace GameDataEditor
{
	public class GDEItemData : IGDEData
	{
		private static string isunlcokKey = "isunlcok";
		private bool _isunlcok;

		private static string resouceKey = "resouce";
		private string _resouce;


		#region Constructors

		public GDEItemData() : base()
		{
			_key = string.Empty;
		}

		#endregion

		#region Load

		public override void LoadFromDict(string dataKey, Dictionary<string, object> dict)
		{
			_key = dataKey;

			if (dict == null)
			{
				LoadFromSavedData(dataKey);
				return;
			}

			dict.TryGetBool(isunlcokKey, out _isunlcok);
			dict.TryGetString(resouceKey, out _resouce);

			// Saved data is read after the dictionary, so the dictionary values are what get
			// passed as second arguments.
			LoadFromSavedData(dataKey);
		}

		public override void LoadFromSavedData(string dataKey)
		{
			_key = dataKey;

			_isunlcok = GDEDataManager.GetBool(_key + "_" + isunlcokKey, _isunlcok);
			_resouce = GDEDataManager.GetString(_key + "_" + resouceKey, _resouce);
		}

		#endregion

		#region Properties

		public bool isunlcok
		{ 
			get { return _isunlcok; }
			set
			{
				// Writes to GDEDataManager only when the flag actually changes.
				if ( _isunlcok != value)
				{
					_isunlcok = value;
					GDEDataManager.SetBool(_key + "_" + isunlcokKey, _isunlcok);
				}
			}
		}

		public string resouce
		{ 
			get { return _resouce; }
			set
			{
				if ( _resouce != value)
				{
					_resouce = value;
					GDEDataManager.SetString(_key + "_" + resouceKey, _resouce);
				}
			}
		}

		#endregion

	}
}
