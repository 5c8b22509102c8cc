/*
 * Caches the scene's BusContainer, found on the first call that gets a result, alongside the
 * people prefab loader and the on-board list.
 */
using System.Collections.Generic;
using UnityEngine;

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
