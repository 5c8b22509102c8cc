using UnityEngine;

public class PeoplePrefabLoader : MonoBehaviour {
	// Resources paths of the dancing people prefabs.
	public string[] dancePeoplePaths;

	public DancePeople RandomDancePeoplePrefab () {
		GameObject prefab = Resources.Load<GameObject> (dancePeoplePaths [Random.Range (0, dancePeoplePaths.Length)]);
		return prefab.GetComponent<DancePeople> ();
	}
}
