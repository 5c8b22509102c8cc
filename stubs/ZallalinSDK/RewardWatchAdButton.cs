// Stand-in for the Zallalin SDK's reward-ad button: its click hands itself to availableActionButton, and its finished ad calls finishWatchAdAction.
using System;
using UnityEngine;
using UnityEngine.UI;

public class RewardWatchAdButton : ZallalinComponent
{
    public Action<RewardWatchAdButton> availableActionButton;
    public Action finishWatchAdAction;

    void Awake()
    {
        Button button = GetComponent<Button>();
        if (button != null) button.onClick.AddListener(OnClick);
    }

    public void OnClick()
    {
        if (availableActionButton != null) availableActionButton(this);
    }

    public override void OnRewardAdCompleted()
    {
        if (finishWatchAdAction != null) finishWatchAdAction();
    }
}
