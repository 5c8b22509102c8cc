// Stand-in for CnControls' SimpleJoystick: the Up and Down buttons push it fully forward (_1, _1_1) or back (_2, _2_2); releasing centres it. It feeds CnInputManager's vertical axis.
using UnityEngine;
using UnityEngine.EventSystems;

namespace CnControls
{
    public class SimpleJoystick : MonoBehaviour
    {
        const string VerticalAxisName = "Vertical";

        public void OnPointerUp(PointerEventData eventData)
        {
            CnInputManager.SetAxis(VerticalAxisName, 0f);
        }

        public void OnPointerDown_1() { CnInputManager.SetAxis(VerticalAxisName, 1f); }

        public void OnPointerDown_1_1() { CnInputManager.SetAxis(VerticalAxisName, 1f); }

        public void OnPointerDown_2() { CnInputManager.SetAxis(VerticalAxisName, -1f); }

        public void OnPointerDown_2_2() { CnInputManager.SetAxis(VerticalAxisName, -1f); }
    }
}
