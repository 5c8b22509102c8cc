/*
 * Holds the saved state of one level: a star count and a weather value, stored as "<key>_nowStars"
 * and "<key>_weather". LevelSelect refuses to play a level when the record it fetches with level -
 * 1 has zero nowStars.
 */
using GameDataEditor;
using System.Collections.Generic;

namespace GameDataEditor
{
	public class GDELevelDataData : IGDEData
	{
		private static string nowStarsKey = "nowStars";
		private int _nowStars;

		private static string weatherKey = "weather";
		private int _weather;


		#region Constructors

		public GDELevelDataData() : base()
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

			dict.TryGetInt(nowStarsKey, out _nowStars);
			dict.TryGetInt(weatherKey, out _weather);

			LoadFromSavedData(dataKey);
		}

		public override void LoadFromSavedData(string dataKey)
		{
			_key = dataKey;

			_nowStars = GDEDataManager.GetInt(_key + "_" + nowStarsKey, _nowStars);
			_weather = GDEDataManager.GetInt(_key + "_" + weatherKey, _weather);
		}

		#endregion

		#region Properties

		public int nowStars
		{ 
			get { return _nowStars; }
			set
			{
				// Only a changed count is written. For example, setting 3 stars twice saves once.
				if ( _nowStars != value)
				{
					_nowStars = value;
					GDEDataManager.SetInt(_key + "_" + nowStarsKey, _nowStars);
				}
			}
		}

		public int weather
		{ 
			get { return _weather; }
			set
			{
				if ( _weather != value)
				{
					_weather = value;
					GDEDataManager.SetInt(_key + "_" + weatherKey, _weather);
				}
			}
		}

		#endregion

	}
}
