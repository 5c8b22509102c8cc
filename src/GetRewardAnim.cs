/*
 * Restarts the animator's stateName state from time 0 on layer 0.
 */
using UnityEngine;

public class GetRewardAnim : MonoBehaviour
{
    public Animator animator;
    public string stateName = "GetReward";

    public void PlayAnim()
    {
        animator.Play(stateName, 0, 0f);
    }
}
