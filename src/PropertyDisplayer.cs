/*
 * Turns raw values into fractions of fullValue and sends them to up to three ProcessBars: current,
 * target and max. The one-, two- and three-value overloads fill those bars in that order, and any
 * bar left unassigned is skipped. The static overloads apply the same fill to each displayer in an
 * array and return at once for a null or empty array.
 */
using UnityEngine;

public class PropertyDisplayer : MonoBehaviour {
	public ProcessBar max;
	public ProcessBar target;
	public ProcessBar current;
	/// <summary>
	/// Divisor for every value, so it must not be zero.
	/// </summary>
	public float fullValue = 1;	

	public void Fill(float currentValue) {
		// With fullValue 200, a currentValue of 50 fills the current bar to 0.25.
		Fill (current, currentValue / fullValue);
	}
	public void Fill(float currentValue, float targetValue) {
		Fill(current, currentValue/fullValue);
		Fill (target, targetValue / fullValue);
	}
	public void Fill(float currentValue, float targetValue, float maxValue) {
		Fill(current, currentValue / fullValue);
		Fill (target, targetValue / fullValue);
		Fill (max, maxValue / fullValue);
	}
	private void Fill(ProcessBar bar, float value) {
		if (bar != null) {
			bar.Fill(value);
		}
	}

	public static void Fill(PropertyDisplayer[] displayer, float currentValue) {
		if (displayer == null || displayer.Length == 0) {
			return;
		}
		for (int i = 0; i < displayer.Length; i++) {
			displayer [i].Fill (currentValue);
		}	
	}

	public static void Fill(PropertyDisplayer[] displayer, float currentValue, float targetValue) {
		if (displayer == null || displayer.Length == 0) {
			return;
		}
		for (int i = 0; i < displayer.Length; i++) {
			displayer [i].Fill (currentValue,targetValue);
		}	
	}

	public static void Fill(PropertyDisplayer[] displayer, float currentValue, float targetValue, float maxValue) {
		if (displayer == null || displayer.Length == 0) {
			return;
		}
		for (int i = 0; i < displayer.Length; i++) {
			displayer [i].Fill (currentValue,targetValue,maxValue);
		}	
	}
	
}
