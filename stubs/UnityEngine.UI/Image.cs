// Stand-in for Unity UI's Image: keeps its sprite and fill (0..1); there is no layout, so SetNativeSize changes nothing.
namespace UnityEngine.UI
{
    public class Image : Graphic
    {
        public Sprite sprite;
        float m_FillAmount = 1f;

        public float fillAmount { get => m_FillAmount; set => m_FillAmount = Mathf.Clamp01(value); }

        public void SetNativeSize() { }
    }
}
