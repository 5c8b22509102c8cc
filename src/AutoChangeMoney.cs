/*
 * Copies the parent BuyCashButton's AddCoin value into this object's Text once, at start.
 */
using UnityEngine;
using UnityEngine.UI;

public class AutoChangeMoney : MonoBehaviour {

    Text moneyshow;

	void Start () {
        moneyshow = GetComponent<Text>();
        moneyshow.text = transform.parent.GetComponent<BuyCashButton>().AddCoin.ToString();
	}
	
	void Update () {
	}
}
