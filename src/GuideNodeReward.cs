/*
 * Acts as a pickup point that reacts once, to an object named "ParkCube" entering its trigger.
 * After a 0.1 s DOTween delay it spawns the effect, records the entrant's root object as the
 * player, reports the hit and plays the sound. Outside level mode the point removes itself from
 * its parent's FreeModeRandomPoint, in level mode it completes its MissionNode, and in both cases
 * the game rule is told a checkpoint was entered.
 */
using UnityEngine;
using DG.Tweening;

public class GuideNodeReward : MonoBehaviour
{
    public string eatSound = "Checkpoint";
    public string EnterSendMassage = "EnterMessage";
    public GameObject eatEffect;
    public GameObject playerObj;
    public bool useArrow = true;
    public bool useRotate;
    public bool doOnce = true;
    public Animator giftAnimation;
    Vector3 giftPosition;
    // Use this for initialization

    void Start()
    {
    }

    public void OnTriggerEnter(Collider other)
    {
        BusEnter(other);
    }

    public void BusEnter(Collider other)
    {
        if (other.gameObject.name == "ParkCube" && doOnce)
        {
            // doOnce is cleared at once rather than inside the delayed call, so further entries
            // during the 0.1 s wait cannot queue a second reward.
            doOnce = false;
            DOVirtual.DelayedCall(0.1f, () =>
            {
                Instantiate(eatEffect, transform.position, transform.rotation);
                playerObj = other.transform.root.gameObject;
                SendEnterMessage();
                MasterAudio.PlaySound(eatSound);
            }
            );
        }
    }

    public void SendEnterMessage()
    {
        if(ModeInfo.GetSington().nowModeType != ModeTypes.LevelMode)
        {
            transform.parent.GetComponent<FreeModeRandomPoint>().removePoint(gameObject);
        }else
        {
            GetComponent<MissionNode>().MissionComplete();
        }
        CarParkGameRule.single.OnFreeModeCheckPointEnter();


    }
}
