/*
 * Keeps a progress counter shown as "current/total" in a UI text, through a scene singleton that
 * is found lazily. SumNode raises the total and NodeChange raises the current count, and each one
 * refreshes the label.
 */
using UnityEngine;
using UnityEngine.UI;

public class NodeCalculate : MonoBehaviour
{
    private int sum;
    public int currnum;
    private static NodeCalculate _instance;
    public static NodeCalculate GetInstance
    {
        get
        {
            if (_instance == null)
            {
                _instance = GameObject.FindObjectOfType<NodeCalculate>();
            }
            return _instance;
        }
    }
    public Text showtext;
    // Start is called before the first frame update
    void Start()
    {
        UpdateShowNode();
    }

    public void SumNode()
    {
        sum++;
        UpdateShowNode();
    }

    public void NodeChange()
    {
        currnum++;
        UpdateShowNode();
    }

    public void UpdateShowNode()
    {
        // For example, 2 reached out of 5 counted shows "2/5".
        showtext.text = (currnum).ToString () + "/" + (sum).ToString();
    }
}
