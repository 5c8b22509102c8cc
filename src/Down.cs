/*
 * Forwards a press to the joystick's second press handler through the game rule's shared m_up
 * flag, which Up uses too. Release sets the flag and releases the joystick, and m_OnPointerDown
 * gives a 0.1 second tap.
 */
using UnityEngine;
using CnControls;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Down : MonoBehaviour,IPointerUpHandler,IPointerDownHandler {

	public SimpleJoystick SimpleJoystick;

    public void OnPointerUp(PointerEventData eventData)
    {
        CarParkGameRule.single.m_up = true;
        SimpleJoystick.OnPointerUp(null);
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        // m_up is false while any direction button is held, so a press made then leaves the
        // joystick alone.
        if (CarParkGameRule.single.m_up)
        {
            SimpleJoystick.OnPointerDown_2();
        }

        CarParkGameRule.single.m_up = false;
    }

    public void m_OnPointerDown()
    {
        SimpleJoystick.OnPointerDown_2_2();
        DOVirtual.DelayedCall(0.1f, () => { SimpleJoystick.OnPointerUp(null); });

    }
}
