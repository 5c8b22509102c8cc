// Stand-in for Unity UI's Text: keeps the text shown.
namespace UnityEngine.UI
{
    public class Text : Graphic
    {
        public string text = "";
    }
}
