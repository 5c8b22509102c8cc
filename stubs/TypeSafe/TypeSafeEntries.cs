// Stand-in for TypeSafe's Layer, Scene and SortingLayer entries: a project layer's name and index, a scene's name, a sorting layer.
namespace TypeSafe
{
    public sealed class Layer
    {
        public Layer(string name, int index)
        {
            Name = name;
            Index = index;
        }

        public string Name { get; private set; }
        public int Index { get; private set; }
    }

    public sealed class Scene
    {
        public Scene(string name, int index)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public sealed class SortingLayer
    {
        public SortingLayer(string name, int id) { }
    }
}
