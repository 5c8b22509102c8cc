using UnityEngine;

/// <summary>
/// Reports its stunt to StuntDetector when a collider tagged "Player" enters, and when slowMode is
/// set it requests 0.5 slow motion on any entry.
/// </summary>
public class StuntTrigger : MonoBehaviour {

    public string stuntName;
    public bool slowMode;
    public float keepTime = 1;
    // Use this for initialization
    void Start () 
    {
	
    }
	
    void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "Player")
        {
            StuntDetector.single.AddStunts(stuntName,gameObject,keepTime);
        }

        if (slowMode)
        {
            StuntDetector.single.StarSlow(0.5f);
        }
    }
}
