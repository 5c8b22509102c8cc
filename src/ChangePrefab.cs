using UnityEngine;

public class ChangePrefab : MonoBehaviour {

	public GameObject prefab;
	private GuideNodeReward[] lists;

	/// <summary>
	/// Context menu helper: one prefab copy per GuideNodeReward found, reusing its local position
	/// and rotation under this object.
	/// </summary>
	[ContextMenu("changePrefab")]
	public void changePrefab(){
		lists = FindObjectsOfType<GuideNodeReward>();
		for(int i = 0;i<lists.Length;i++){
			var temp = Instantiate(prefab);
			temp.transform.parent = transform;
			temp.transform.localPosition = lists[i].transform.localPosition;
			temp.transform.localRotation = lists[i].transform.localRotation;
		}
	}
}
