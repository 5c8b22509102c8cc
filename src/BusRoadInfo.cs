using System.Collections.Generic;
using UnityEngine;

public class BusRoadInfo : MonoBehaviour {
	// The path people walk to board.
	public List<Transform> list = new List<Transform> ();
}
