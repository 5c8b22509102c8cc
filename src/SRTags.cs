/// <summary>
/// Lists the project's 20 tags twice: as public const strings for direct comparison, and in the
/// same order in the read-only __all list that All returns. The two must be kept in step, since
/// adding a tag to only one leaves the constants and All disagreeing. The private constructor
/// prevents instances, so every member is used through the class name.
/// </summary>
public sealed class SRTags {
	private const string _tsInternal = @"1.2.1-Unity4";
	public const string Untagged = @"Untagged";
	public const string Respawn = @"Respawn";
	public const string Finish = @"Finish";
	public const string EditorOnly = @"EditorOnly";
	public const string MainCamera = @"MainCamera";
	public const string Player = @"Player";
	public const string GameController = @"GameController";
	public const string Hook = @"Hook";
	public const string Parent = @"Parent";
	public const string parkrevise = @"parkrevise";
	public const string Fire = @"Fire";
	public const string Water = @"Water";
	public const string FxTemporaire = @"FxTemporaire";
	public const string MissionPoint = @"MissionPoint";
	public const string FinalPoint = @"FinalPoint";
	public const string AnimTag = @"AnimTag";
	public const string RoadItem = @"RoadItem";
	public const string HangObj = @"HangObj";
	public const string ColliderItem = @"ColliderItem";
	public const string OilAddCanvas = @"OilAddCanvas";

	private SRTags() {
	}

	private static
	System.Collections.Generic.IList<System.String>
	__all = new System.Collections.ObjectModel.ReadOnlyCollection<System.String>(new System.String[] {
@"Untagged",
@"Respawn",
@"Finish",
@"EditorOnly",
@"MainCamera",
@"Player",
@"GameController",
@"Hook",
@"Parent",
@"parkrevise",
@"Fire",
@"Water",
@"FxTemporaire",
@"MissionPoint",
@"FinalPoint",
@"AnimTag",
@"RoadItem",
@"HangObj",
@"ColliderItem",
@"OilAddCanvas"});

	public static System.Collections.Generic.IList<System.String>
	All {
		get {
			return __all;
		}
	}
}
