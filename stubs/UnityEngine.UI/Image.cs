// Stand-in for Unity UI's Image: keeps its sprite and fill (0..1); SetNativeSize sizes it to the sprite's texture.
namespace UnityEngine.UI
{
    public class Image : Graphic
    {
        public Sprite sprite;
        float m_FillAmount = 1f;

        public float fillAmount { get => m_FillAmount; set => m_FillAmount = Mathf.Clamp01(value); }

        public void SetNativeSize()
        {
            if (sprite != null && sprite.texture != null && transform is RectTransform rect)
                rect.sizeDelta = new Vector2(sprite.texture.width, sprite.texture.height);
        }
    }
}
