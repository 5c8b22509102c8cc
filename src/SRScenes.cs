/// <summary>
/// Fixed read-only table of five TypeSafe.Scene entries, each pairing a name with a build index
/// from 0 to 4. Each named property returns the entry at that position in __all, and All exposes
/// the whole list. The properties depend on array order, so reordering the array changes what each
/// property returns.
/// </summary>
public sealed class SRScenes {
	private const string _tsInternal = @"1.2.1-Unity4";
	private SRScenes() {
	}

	private static
	System.Collections.Generic.IList<TypeSafe.Scene>
	__all = new System.Collections.ObjectModel.ReadOnlyCollection<TypeSafe.Scene>(new TypeSafe.Scene[] {
new TypeSafe.Scene(@"Spalsh",0),
new TypeSafe.Scene(@"Cover",1),
new TypeSafe.Scene(@"Garage",2),
new TypeSafe.Scene(@"ingame",3),
new TypeSafe.Scene(@"Loading",4)});

	public static TypeSafe.Scene Spalsh {
		get {
			return __all[0];
		}
	}
	public static TypeSafe.Scene Cover {
		get {
			return __all[1];
		}
	}
	public static TypeSafe.Scene Garage {
		get {
			return __all[2];
		}
	}
	public static TypeSafe.Scene ingame {
		get {
			return __all[3];
		}
	}
	public static TypeSafe.Scene Loading {
		get {
			return __all[4];
		}
	}

	public static
	System.Collections.Generic.IList<TypeSafe.Scene>
	All {
		get {
			return __all;
		}
	}
}
