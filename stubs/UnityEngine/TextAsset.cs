// Stand-in for Unity's TextAsset: a text file asset (Resources.Load of a data file that names no class).
namespace UnityEngine
{
    public class TextAsset : Object
    {
        public TextAsset(string text) { this.text = text; }

        public string text { get; }
    }
}
