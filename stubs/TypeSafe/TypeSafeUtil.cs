// Stand-in for TypeSafe's TypeSafeUtil: filters resource lists by asset type and unloads them.
using System.Collections.Generic;

namespace TypeSafe
{
    public static class TypeSafeUtil
    {
        public static List<Resource<TResource>> GetResourcesOfType<TResource>(IList<IResource> list) where TResource : UnityEngine.Object
        {
            List<Resource<TResource>> result = new List<Resource<TResource>>();
            foreach (IResource resource in list)
            {
                Resource<TResource> typed = resource as Resource<TResource>;
                if (typed != null) result.Add(typed);
            }
            return result;
        }

        public static void UnloadAll(IList<IResource> list)
        {
            foreach (IResource resource in list) resource.Unload();
        }
    }
}
