using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The level's holder of the people loader and of the people who have boarded.
/// </summary>
public class BusContainer : MonoBehaviour {
	static BusContainer sington;
	public GameObject peoplePrefabLoader;
	public List<DancePeople> inbusPersons = new List<DancePeople> ();

	public static BusContainer GetSington () {
		if (sington == null) {
			sington = FindObjectOfType<BusContainer> ();
		}
		return sington;
	}
}
