// Stand-in for the Zallalin SDK's component base: the SDK calls BuySucceeded after a paid bill and OnRewardAdCompleted after a reward ad.
using UnityEngine;

public class ZallalinComponent : MonoBehaviour
{
    public virtual void BuySucceeded() { }

    public virtual void OnRewardAdCompleted() { }
}
