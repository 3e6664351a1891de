// Stand-in for Unity's UnityEngine.Object: the base of every engine object. A destroyed object compares equal to
// null and converts to false, as in Unity. Instantiate copies a GameObject with its children and components, as
// Unity's serializer copies them, and points references inside the copied hierarchy at the copies.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objName = "";
        internal bool destroyed;

        public virtual string name { get { return objName; } set { objName = value; } }

        public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = !a, bNull = !b;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object o) { return o is Object other ? this == other : o == null && !this; }
        public override int GetHashCode() { return base.GetHashCode(); }
        /// <summary>
        /// The type is shown by its short name, as "Cube (GameObject)"; Unity shows its full name,
        /// as "Cube (UnityEngine.GameObject)".
        /// </summary>
        public override string ToString() { return name + " (" + GetType().Name + ")"; }

        public static void Destroy(Object obj) { Destroy(obj, 0); }

        /// <summary>Destroys obj at the end of the frame, or of the first frame after t seconds of game time.</summary>
        public static void Destroy(Object obj, float t)
        {
            if (obj) Engine.DestroyLater(obj, t);
        }

        internal virtual void DestroyNow() { destroyed = true; }

        public static T Instantiate<T>(T original) where T : Object
        {
            return Instantiate(original, null);
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            Transform t = TransformOf(original);
            // With a parent given, the copy takes the original's world position and rotation here;
            // Unity's Instantiate(original, parent) instead keeps them relative to the new parent.
            return t == null ? Instantiate(original, Vector3.zero, Quaternion.identity, parent)
                : Instantiate(original, t.position, t.rotation, parent);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return Instantiate(original, position, rotation, null);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
        {
            if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            // Any other object, such as a Material, is copied field by field, so its reference
            // fields, like the colour table, stay shared with the original; Unity makes an
            // independent copy.
            if (source == null) return (T)original.MemberwiseClone();
            var map = new Dictionary<Object, Object>();
            GameObject copy = CloneTree(source, map);
            copy.name = source.name + "(Clone)";
            copy.transform.SetParent(parent, false);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (var pair in map)
                if (pair.Key is Component c && !(c is Transform)) CopyFields(c, (Component)pair.Value, map);
            Engine.Activated(copy);
            return (T)map[original];
        }

        static Transform TransformOf(Object o)
        {
            return o is GameObject g ? g.transform : o is Component c ? c.transform : null;
        }

        static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(source.name, source.activeSelf, source);
            map[source] = copy;
            foreach (Component c in source.components)
            {
                if (!c) continue;
                Component cc = c is Transform ? copy.transform : Engine.Create(c.GetType());
                cc.Attach(copy);
                if (!(c is Transform)) copy.components.Add(cc);
                map[c] = cc;
            }
            Transform st = source.transform, ct = copy.transform;
            ct.localPosition = st.localPosition;
            ct.localRotation = st.localRotation;
            ct.localScale = st.localScale;
            for (int i = 0; i < st.childCount; i++)
                CloneTree(st.GetChild(i).gameObject, map).transform.SetParent(ct, false);
            return copy;
        }

        /// <summary>The fields that Unity's serializer keeps: public or [SerializeField], not static, readonly or
        /// [NonSerialized], of the component's own classes and of the stand-in's.</summary>
        internal static IEnumerable<FieldInfo> SerializedFields(Type type)
        {
            for (Type t = type; t != typeof(Object) && t != null; t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if ((f.IsPublic || f.IsDefined(typeof(SerializeField), false) || t.Assembly == typeof(Object).Assembly)
                        && !f.IsInitOnly && !f.IsNotSerialized)
                        yield return f;
        }

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            foreach (FieldInfo f in SerializedFields(from.GetType()))
                f.SetValue(to, CopyValue(f.GetValue(from), map, 0));
        }

        /// <summary>References into the copied hierarchy point at the copies; lists, arrays and serializable
        /// classes are copied, as Unity does for a component's serialized data.</summary>
        static object CopyValue(object v, Dictionary<Object, Object> map, int depth)
        {
            if (v == null || depth > 8) return v;
            if (v is Object o) return map.TryGetValue(o, out Object copy) ? copy : v;
            Type t = v.GetType();
            if (v is Array a)
            {
                var na = (Array)a.Clone();
                for (int i = 0; i < na.Length; i++) na.SetValue(CopyValue(na.GetValue(i), map, depth + 1), i);
                return na;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var nl = (IList)Activator.CreateInstance(t);
                foreach (object e in (IList)v) nl.Add(CopyValue(e, map, depth + 1));
                return nl;
            }
            if (t.IsClass && t.IsDefined(typeof(SerializableAttribute), false) && !(v is string) && !(v is Delegate))
            {
                object nc = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(v, null);
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                    f.SetValue(nc, CopyValue(f.GetValue(nc), map, depth + 1));
                return nc;
            }
            return v;
        }
    }
}
