// Stand-in for Unity UI's Text: keeps the text shown and its font size.
namespace UnityEngine.UI
{
    public class Text : Graphic
    {
        public string text = "";
        public int fontSize = 14;
    }
}
