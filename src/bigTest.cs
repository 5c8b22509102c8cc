using UnityEngine;
using FluffyUnderware.Curvy;

public class bigTest : MonoBehaviour {


    public CurvySpline road;
    public Transform ff;

    public Vector3 point;
    public float value;
    public float p;
    public float a;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        // The extrusion point is local to the spline, so the spline's world position is added to
        // it.
        point = road.GetExtrusionPointFast(value, p, a) + road.transform.position;
        ff.position = point;
      
        ff.forward = road.GetTangent(value);
        
	}
}
