// Stand-in for Il2Cppmscorlib, the interop assembly generated from a game (no registry serves it):
// only the members that the project calls. A list is a native list of native pointers: strings
// go through native strings, wrapper types through their IntPtr constructor.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.Runtime;

namespace Il2CppSystem
{
    public class Object : Il2CppObjectBase
    {
        public Object(IntPtr pointer)
            : base(pointer)
        {
        }
    }
}

namespace Il2CppSystem.Collections.Generic
{
    public class List<T> : Object, IEnumerable<T>
    {
        public List(IntPtr pointer)
            : base(pointer)
        {
        }

        /// <summary>A new native list of the given items.</summary>
        public List(IEnumerable<T> items)
            : base(Il2CppRuntime.NewList(items.Select(item => item is string text
                ? IL2CPP.ManagedStringToIl2Cpp(text)
                : IL2CPP.Il2CppObjectBaseToPtr((Il2CppObjectBase)(object)item))))
        {
        }

        public IEnumerator<T> GetEnumerator() =>
            Il2CppRuntime.ListItems(IL2CPP.Il2CppObjectBaseToPtrNotNull(this)).Select(item => (T)(typeof(T) == typeof(string)
                ? IL2CPP.Il2CppStringToManaged(item)
                : item == IntPtr.Zero ? null : Activator.CreateInstance(typeof(T), item))).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
