// Stand-in for TypeSafe's resource handles (IResource, Resource<T>, PrefabResource): a named Resources path that loads through Resources.Load and keeps what it loaded until unloaded or the world is reset.
using UnityEngine;

namespace TypeSafe
{
    public interface IResource
    {
        void Unload();
    }

    public class Resource<TResource> : IResource where TResource : UnityEngine.Object
    {
        TResource loaded;

        public Resource(string name, string path)
        {
            Path = path;
            EngineHost.Cleared += Unload;
        }

        public string Path { get; private set; }

        public TResource Load()
        {
            if (loaded == null) loaded = Resources.Load<TResource>(Path);
            return loaded;
        }

        public void Unload()
        {
            loaded = null;
        }
    }

    public class PrefabResource : Resource<GameObject>
    {
        public PrefabResource(string name, string path) : base(name, path) { }
    }
}
