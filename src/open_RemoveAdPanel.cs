/*
 * Deactivates itself on any frame where the SDK reports the AdMob interstitial as not open.
 * onClick shows the "RemoveAdPanel" tween.
 */
using UnityEngine;

public class open_RemoveAdPanel : MonoBehaviour {

	void Update () {
        // Once the object is inactive, Update no longer runs, so it never turns itself back on.
        if (!ZallalinSDK.Instance().isAdmobInterstitialOpen)
            gameObject.SetActive(false);
	}

    public void onClick()
    {
        UITween.ShowTween("RemoveAdPanel");
    }

}
