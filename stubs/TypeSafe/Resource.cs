// Stand-in for TypeSafe's resource handles (IResource, Resource<T>, PrefabResource): a named Resources path that loads through Resources.Load and keeps what it loaded until unloaded.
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
        }

        public string Path { get; private set; }
        public bool IsLoaded { get { return loaded != null; } }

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
