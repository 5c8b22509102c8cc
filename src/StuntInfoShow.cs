/*
 * Shows a stack of stunt score labels. AddNewSuntInfo either adds to the newest label when the
 * stunt name repeats or clones simpleText as a new label at the top of the list. Update eases each
 * label toward a slot set by its index, counts down its keepTime, then fades it out and destroys
 * it.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

[System.Serializable]
public class StuntTextData
{
    public Text info;
    public string stuntName;
    public int score;
    public float keepTime = 1;

    public void SetText()
    {
        // Example: a stunt named "Flip" with score 50 shows "Flip+50".
        info.text = stuntName + "+" + score;
    }
}

public class StuntInfoShow : MonoBehaviour
{

    public GameObject simpleText;

    public List<StuntTextData> list = new List<StuntTextData>();

    // Use this for initialization
    void Start()
    {
    
    }
	
    // Update is called once per frame
    void Update()
    {
       
        for(int i = 0 ; i < list.Count ; i++)
        {
            // The target slot for index i is (-100, -100 - 30i). Lerping at 10*deltaTime covers
            // most of the distance in a few frames, so a label inserted at the top pushes the
            // others down smoothly.
            list[i].info.GetComponent<RectTransform>().anchoredPosition = Vector2.Lerp(list[i].info.GetComponent<RectTransform>().anchoredPosition,new Vector2(-100,-100 - i*30),10*Time.deltaTime);
            list[i].keepTime -= Time.deltaTime;
            if(list[i].keepTime <= 0)
            {
                // After keepTime runs out, alpha drops by about one per second and the colour is
                // forced to white.
                list[i].info.color = new Color(1,1,1,list[i].info.color.a - Time.deltaTime);
                if(list[i].info.color.a <= 0)
                {
                    Destroy(list[i].info.gameObject);
                    // Removing during the forward loop shifts the next label into index i, so that
                    // label is skipped this frame and handled on the next.
                    list.RemoveAt(i);
                }
            }
        }
    }

    public void AddNewSuntInfo(string sname,int score)
    {
        if(list.Count!=0)
        {
            // Only the newest label, at index 0, is matched, so the same name further down the
            // list starts a new label.
            if(sname != list[0].stuntName)
            {
                StuntTextData data = new StuntTextData();
                GameObject obj = GameObject.Instantiate(simpleText);
                // Setting parent keeps the world position, so the template's world position and
                // rotation are copied afterwards and the scale is reset to one.
                obj.transform.parent = transform;
                obj.transform.position = simpleText.transform.position;
                obj.transform.rotation = simpleText.transform.rotation;
                obj.transform.localScale = Vector3.one;
                data.info = obj.GetComponent<Text>();
                data.stuntName = sname;
                data.score = score;
                data.SetText();
                list.Insert(0,data);
            }
            else
            {
                // A repeat adds its score, restores one second of display time and makes the label
                // fully opaque again.
                list[0].score += score;
                list[0].keepTime = 1;
                list[0].info.color = new Color(1,1,1,1);
                list[0].SetText();
            }
        }
        else
        {
            StuntTextData data = new StuntTextData();
            GameObject obj = GameObject.Instantiate(simpleText);
            obj.transform.parent = transform;
            obj.transform.position = simpleText.transform.position;
            obj.transform.rotation = simpleText.transform.rotation;
            obj.transform.localScale = Vector3.one;
            data.info = obj.GetComponent<Text>();
            data.stuntName = sname;
            data.score = score;
            data.SetText();
            list.Insert(0,data);
        }

    }
}
