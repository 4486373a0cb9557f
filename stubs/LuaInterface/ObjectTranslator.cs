// A small replacement for the uLua LuaInterface layer, written over KeraLua (Lua 5.4): the table
// of C# objects that Lua holds as userdata, and the reference to a Lua function.
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace LuaInterface
{
    /// <summary>
    /// Every C# object handed to Lua is a userdata holding a key into <see cref="objects"/>. The
    /// userdata's finalizer drops the entry. A pushed object that Lua still holds comes back as the
    /// same userdata, found through <see cref="objectsBackMap"/>: by identity for reference types,
    /// by value for boxed values such as enums.
    /// </summary>
    public class ObjectTranslator
    {
        public readonly Dictionary<int, object> objects = new Dictionary<int, object>();
        public readonly Dictionary<object, int> objectsBackMap = new Dictionary<object, int>(new SameObject());
        private int nextKey = 1;

        internal int Add(object o)
        {
            int key = nextKey++;
            objects[key] = o;
            objectsBackMap[o] = key;
            return key;
        }

        internal void Remove(int key)
        {
            object o;
            int current;
            if (!objects.TryGetValue(key, out o))
                return;
            objects.Remove(key);
            if (objectsBackMap.TryGetValue(o, out current) && current == key)
                objectsBackMap.Remove(o);
        }

        internal void Clear()
        {
            objects.Clear();
            objectsBackMap.Clear();
        }

        private class SameObject : IEqualityComparer<object>
        {
            public new bool Equals(object x, object y)
            {
                return x.GetType().IsValueType ? x.Equals(y) : ReferenceEquals(x, y);
            }

            public int GetHashCode(object o)
            {
                return o.GetType().IsValueType ? o.GetHashCode() : RuntimeHelpers.GetHashCode(o);
            }
        }
    }

    /// <summary>A Lua function held in the registry of the state that returned it.</summary>
    public class LuaFunction
    {
        internal readonly int reference;

        internal LuaFunction(int reference)
        {
            this.reference = reference;
        }
    }
}
