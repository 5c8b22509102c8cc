/*
 * Run from the editor context menu, it instantiates one prefab copy under this object for each
 * GuideNodeReward in the scene. Each copy takes that reward's local position and rotation.
 * Repeated runs add further copies.
 */
using UnityEngine;

public class ChangePrefab : MonoBehaviour {

	public GameObject prefab;
	private GuideNodeReward[] rewards;

	[ContextMenu("changePrefab")]
	public void changePrefab(){
		rewards = FindObjectsOfType<GuideNodeReward>();
		for(int i = 0;i<rewards.Length;i++){
			var temp = Instantiate(prefab);
			temp.transform.parent = transform;
			// Local values are copied unchanged, so copies line up only if each reward's parent
			// space matches this object's.
			temp.transform.localPosition = rewards[i].transform.localPosition;
			temp.transform.localRotation = rewards[i].transform.localRotation;
		}
	}
}
