// Stand-in for Unity UI's Slider: value kept within 0..1.
namespace UnityEngine.UI
{
    public class Slider : Selectable
    {
        float m_Value;

        public float value { get => m_Value; set => m_Value = Mathf.Clamp01(value); }
    }
}
