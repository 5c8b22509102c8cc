/*
 * Snaps the object onto the nearest object tagged "parkrevise" when that one is under 50 units
 * away. In drop mode it lands 10 units below that spot instead. The search runs at Start and again
 * on every StartRevise call.
 */
using UnityEngine;

public class AutoRevisePos : MonoBehaviour {
    //所有停车位置
    GameObject[] parkpos;
    //是否下落修正
    public bool isDrop;
    //出生点只有一个
    Vector3[] ctiypos = new Vector3[] { new Vector3(-758.76f, 20.56f, 547.36f) };

	void Start () {
        StartRevise();
	}

    public void StartRevise()
    {
        // With no tagged objects the search is skipped, so parkpos[0] is never read from an empty
        // array.
        parkpos = GameObject.FindGameObjectsWithTag("parkrevise");
        if (parkpos.Length > 0)
            AutoResvise();
    }

    void AutoResvise()
    {
        //离自己最近的停车位
        int minpos = 0;
        //遍历算出离当前车子位置最近的停车位
        for (int i = 1; i < parkpos.Length; i++)
        {
            // Strict less-than keeps the earlier index when two spots are equally close.
            if (Vector3.Distance(parkpos[i].transform.position, transform.position) < Vector3.Distance(parkpos[minpos].transform.position, transform.position))
            {
                minpos = i;
            }
        }
        //距离最近的停车位离自己小于50则会自动修正在该处
        if (Vector3.Distance(transform.position, parkpos[minpos].transform.position) < 50)
        {
            //不需要下落修正
            if (!isDrop)
                transform.position = parkpos[minpos].transform.position;
            else//需要下落修正
            {
                Vector3 temp = parkpos[minpos].transform.position;
                // Drop mode places the object 10 units lower than the parking spot.
                temp.y -= 10;
                transform.position = temp;
            }
        }
        else
        {
            Debug.Log("不需要修正");
        }
        Debug.Log("修正位置完毕");
    }
}
