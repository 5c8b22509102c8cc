/*
 * Exposes a fixed table of named layers, each pairing a name with a layer number, through static
 * properties that index into one shared read-only list, and through All, which returns that list
 * itself. The private constructor leaves static access as the only way in.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using TypeSafe;
public sealed class SRLayers
{
	private const string _tsInternal = "1.2.1-Unity4";

	private SRLayers()
	{
	}

	/// <summary>
	/// Properties read by position in this array, not by layer number: Water sits at index 3 but
	/// carries number 4, so inserting or reordering entries shifts every property after it.
	/// </summary>
	private static IList<Layer> __all = new ReadOnlyCollection<Layer>(new Layer[18]
	{
		new Layer("Default", 0),
		new Layer("TransparentFX", 1),
		new Layer("Ignore Raycast", 2),
		new Layer("Water", 4),
		new Layer("UI", 5),
		new Layer("GlobalProjectorLayer", 8),
		new Layer("Hook", 10),
		new Layer("Wheel", 11),
		new Layer("Item", 12),
		new Layer("TrafficPoint", 13),
		new Layer("SmallItem", 14),
		new Layer("Build", 15),
		new Layer("Goods", 16),
		new Layer("CarCreatTrigger", 17),
		new Layer("AICar", 18),
		new Layer("Garage", 19),
		new Layer("Guide", 20),
		new Layer("Vehicle", 21)
	});

	public static Layer Default => __all[0];

	public static Layer TransparentFX => __all[1];

	public static Layer Ignore_Raycast => __all[2];

	public static Layer Water => __all[3];

	public static Layer UI => __all[4];

	public static Layer GlobalProjectorLayer => __all[5];

	public static Layer Hook => __all[6];

	public static Layer Wheel => __all[7];

	public static Layer Item => __all[8];

	public static Layer TrafficPoint => __all[9];

	public static Layer SmallItem => __all[10];

	public static Layer Build => __all[11];

	public static Layer Goods => __all[12];

	public static Layer CarCreatTrigger => __all[13];

	public static Layer AICar => __all[14];

	public static Layer Garage => __all[15];

	public static Layer Guide => __all[16];

	public static Layer Vehicle => __all[17];

	/// <summary>
	/// Writes through this list throw NotSupportedException.
	/// </summary>
	public static IList<Layer> All => __all;
}
