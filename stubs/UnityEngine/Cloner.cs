// Stand-in for Unity's Instantiate copying: clones a GameObject hierarchy with its components' field values and event listeners, remapping inner references.
#pragma warning disable SYSLIB0050
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    static class Cloner
    {
        const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            if (original is null) throw new ArgumentException("The Object you want to instantiate is null.");
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            var src = original as GameObject ?? (original as Component)?.gameObject;
            if (src is null)
            {
                var o = (Object)Activator.CreateInstance(original.GetType(), true);
                map[original] = o;
                CopyFields(original, o, map);
                o.name = original.name + "(Clone)";
                return o;
            }
            var pairs = new List<(object, object)>();
            var copy = Shell(src, null, map, pairs);
            foreach (var (s, d) in pairs) CopyFields(s, d, map);
            copy.name = src.name + "(Clone)";
            copy.transform.lp = position ?? src.transform.position;
            copy.transform.lr = rotation ?? src.transform.rotation;
            EngineHost.Activate(copy);
            return (Object)map[original];
        }

        static GameObject Shell(GameObject s, Transform parent, Dictionary<object, object> map, List<(object, object)> pairs)
        {
            var d = new GameObject(s.name);
            if (s.transform.GetType() != typeof(Transform)) d.AddComponent(s.transform.GetType());
            d.active = s.active;
            d.tag = s.tag;
            map[s] = d;
            map[s.transform] = d.transform;
            pairs.Add((s.transform, d.transform));
            if (parent is not null)
            {
                d.transform.parentT = parent;
                parent.children.Add(d.transform);
            }
            for (int i = 1; i < s.components.Count; i++)
            {
                var c = s.components[i];
                var k = (Component)Activator.CreateInstance(c.GetType(), true);
                k.go = d;
                d.components.Add(k);
                map[c] = k;
                pairs.Add((c, k));
            }
            foreach (var child in s.transform.children.ToArray()) Shell(child.gameObject, d.transform, map, pairs);
            return d;
        }

        static void CopyFields(object s, object d, Dictionary<object, object> map)
        {
            // Every instance field is copied, private ones too, unless it is marked NonSerialized
            // or is readonly; Unity's Instantiate copies only serialized fields, so a private
            // field without SerializeField keeps its initial value there but not here.
            for (var t = s.GetType(); t != null && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(Fields))
                    if (!f.IsNotSerialized && !f.IsInitOnly && Copy(f.GetValue(s), map, out var v)) f.SetValue(d, v);
        }

        static bool IsUnityEvent(Type t)
        {
            for (; t != null; t = t.BaseType) if (t.Namespace == "UnityEngine.Events") return true;
            return false;
        }

        // Listeners are kept, each pointed at the copy when its target is an object of the copied hierarchy.
        static object CopyEvent(object v, Dictionary<object, object> map)
        {
            // Unity copies only persistent listeners, so those added by AddListener are not
            // carried to the clone, but here every listener is.
            var n = Activator.CreateInstance(v.GetType(), true);
            map[v] = n;
            for (var t = v.GetType(); t != null; t = t.BaseType)
                foreach (var f in t.GetFields(Fields))
                    if (f.GetValue(v) is IList calls)
                    {
                        var copy = (IList)f.GetValue(n);
                        foreach (Delegate call in calls)
                            copy.Add(call.Target is not null && map.TryGetValue(call.Target, out var target) ? Delegate.CreateDelegate(call.GetType(), target, call.Method) : call);
                    }
            return n;
        }

        static bool Copy(object v, Dictionary<object, object> map, out object r)
        {
            r = v;
            if (v == null) return true;
            var t = v.GetType();
            if (t.IsPrimitive || t.IsEnum || v is string || v is decimal) return true;
            // A plain serializable object reached from two fields maps to one shared copy here,
            // where Unity's serializer gives each field its own copy.
            if (map.TryGetValue(v, out var seen)) { r = seen; return true; }
            if (v is Object || t.IsValueType) return true;
            if (v is Delegate) return false;
            if (IsUnityEvent(t)) { r = CopyEvent(v, map); return true; }
            if (t.IsArray)
            {
                var a = (Array)v;
                var n = Array.CreateInstance(t.GetElementType(), a.Length);
                map[v] = n;
                for (int i = 0; i < a.Length; i++) if (Copy(a.GetValue(i), map, out var e)) n.SetValue(e, i);
                r = n;
                return true;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var n = (IList)Activator.CreateInstance(t);
                map[v] = n;
                foreach (var x in (IList)v) n.Add(Copy(x, map, out var e) ? e : null);
                r = n;
                return true;
            }
            if ((t.Attributes & TypeAttributes.Serializable) != 0 && !(t.Namespace ?? "").StartsWith("System"))
            {
                var n = t.GetConstructor(Fields & ~BindingFlags.DeclaredOnly, Type.EmptyTypes) != null ? Activator.CreateInstance(t, true) : System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
                map[v] = n;
                CopyFields(v, n, map);
                r = n;
                return true;
            }
            return false;
        }
    }
}
