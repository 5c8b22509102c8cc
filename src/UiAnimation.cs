/*
 * Replays stateName on layer 0 from its start, even if it is already playing.
 */
using UnityEngine;

public class UiAnimation : MonoBehaviour
{
    public Animator animator;
    public string stateName = "Play";

    public void StartPlay()
    {
        animator.Play(stateName, 0, 0f);
    }
}
