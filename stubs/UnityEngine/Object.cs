// Stand-in for Unity's UnityEngine.Object: a destroyed object compares equal to null, as in Unity.
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public string name { get; set; }

        // Takes effect at the end of the frame.
        public static void Destroy(Object obj)
        {
            Engine.destroyAtFrameEnd.Add(obj);
        }

        public static void DestroyImmediate(Object obj)
        {
            obj.Remove();
        }

        /// <summary>
        /// A component, which Unity takes as its GameObject, fails this cast.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).kept = true;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return FindObjectsOfType<T>().FirstOrDefault();
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return Engine.objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<T>().ToArray();
        }

        internal virtual void Remove()
        {
            destroyed = true;
        }

        private static bool IsNull(Object obj)
        {
            return obj is null || obj.destroyed;
        }

        public static bool operator ==(Object a, Object b)
        {
            return ReferenceEquals(a, b) || IsNull(a) && IsNull(b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object obj)
        {
            return !IsNull(obj);
        }

        /// <summary>
        /// Reference equality only, so a destroyed object does not Equals null as it does in Unity.
        /// </summary>
        public override bool Equals(object other)
        {
            return ReferenceEquals(this, other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
