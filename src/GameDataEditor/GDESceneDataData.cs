/*
 * Holds the saved unlock flag of one scene. It is read from the dictionary, then from saved data
 * under "<key>_isunlcok", and saved again whenever the property's value changes.
 */
using GameDataEditor;
using System.Collections.Generic;

namespace GameDataEditor
{
	public class GDESceneDataData : IGDEData
	{
		private static string isunlcokKey = "isunlcok";
		private bool _isunlcok;


		#region Constructors

		public GDESceneDataData() : base()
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

			LoadFromSavedData(dataKey);
		}

		public override void LoadFromSavedData(string dataKey)
		{
			_key = dataKey;

			_isunlcok = GDEDataManager.GetBool(_key + "_" + isunlcokKey, _isunlcok);
		}

		#endregion

		#region Properties

		public bool isunlcok
		{ 
			get { return _isunlcok; }
			set
			{
				// Assigning an unchanged value skips the save call.
				if ( _isunlcok != value)
				{
					_isunlcok = value;
					GDEDataManager.SetBool(_key + "_" + isunlcokKey, _isunlcok);
				}
			}
		}

		#endregion

	}
}
