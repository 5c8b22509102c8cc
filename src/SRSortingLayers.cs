/// <summary>
/// Read-only table holding a single sorting layer, "Default" with id 0; Default returns index 0 and
/// All returns the whole list.
/// </summary>
public sealed class SRSortingLayers {
	private const string _tsInternal = @"1.2.1-Unity4";
	private SRSortingLayers() {
	}

	private static
	System.Collections.Generic.IList<TypeSafe.SortingLayer>
	__all = new System.Collections.ObjectModel.ReadOnlyCollection<TypeSafe.SortingLayer>(new TypeSafe.SortingLayer[] {
new TypeSafe.SortingLayer(@"Default",0)});

	public static TypeSafe.SortingLayer Default {
		get {
			return __all[0];
		}
	}

	public static
	System.Collections.Generic.IList<TypeSafe.SortingLayer>
	All {
		get {
			return __all;
		}
	}
}
