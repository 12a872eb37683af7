// Stand-in for Il2CppInterop.Common and Il2CppInterop.Runtime (not served by any registry here):
// only the members that the project calls, over an in-process stand-in of the IL2CPP runtime
// (Il2CppInterop.Runtime.Runtime below). Native objects are unmanaged memory: a header that names
// the object's class, then its fields at the offsets that the class gives them.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.Runtime;

namespace Il2CppInterop.Common.Attributes
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed class CallerCountAttribute : Attribute
    {
        public CallerCountAttribute(int count)
        {
        }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class CachedScanResultsAttribute : Attribute
    {
        public int RefRangeStart, RefRangeEnd, XrefRangeStart, XrefRangeEnd;
        public long MetadataInitTokenRva, MetadataInitFlagRva;
    }
}

namespace Il2CppInterop.Runtime.InteropTypes
{
    public class Il2CppObjectBase
    {
        /// <summary>
        /// Keeps the raw pointer. The real Il2CppObjectBase holds the native object through an
        /// IL2CPP GC handle and reads the pointer back from that handle.
        /// </summary>
        public Il2CppObjectBase(IntPtr pointer)
        {
            Pointer = pointer;
        }

        public IntPtr Pointer { get; }
    }
}

namespace Il2CppInterop.Runtime
{
    public static class Il2CppClassPointerStore<T>
    {
        public static IntPtr NativeClassPtr;
    }

    public class Il2CppException : Exception
    {
        public Il2CppException(IntPtr exception)
            : base(IL2CPP.Il2CppStringToManaged(Il2CppRuntime.Field<IntPtr>(exception, "message")))
        {
        }

        public static void RaiseExceptionIfNecessary(IntPtr returnedException)
        {
            if (returnedException != IntPtr.Zero)
                throw new Il2CppException(returnedException);
        }
    }

    public static unsafe class IL2CPP
    {
        public static IntPtr Il2CppObjectBaseToPtr(Il2CppObjectBase obj) => obj?.Pointer ?? IntPtr.Zero;

        public static IntPtr Il2CppObjectBaseToPtrNotNull(Il2CppObjectBase obj) =>
            obj?.Pointer ?? throw new NullReferenceException();

        public static IntPtr GetIl2CppClass(string assemblyName, string namespaze, string className) =>
            Il2CppRuntime.Classes.TryGetValue((assemblyName, namespaze, className), out var klass) ? klass.Pointer : IntPtr.Zero;

        public static IntPtr GetIl2CppField(IntPtr clazz, string fieldName) =>
            Il2CppRuntime.Get<Il2CppClass>(clazz).Fields.TryGetValue(fieldName, out var field) ? field.Pointer : IntPtr.Zero;

        public static IntPtr GetIl2CppMethodByToken(IntPtr clazz, int token) =>
            Il2CppRuntime.Get<Il2CppClass>(clazz).Methods.TryGetValue(token, out var method) ? method.Pointer : IntPtr.Zero;

        /// <summary>
        /// Does nothing here; the real il2cpp_runtime_class_init runs the class's static
        /// initialization in the IL2CPP runtime.
        /// </summary>
        public static void il2cpp_runtime_class_init(IntPtr klass)
        {
        }

        public static IntPtr il2cpp_object_new(IntPtr klass) => Il2CppRuntime.New(Il2CppRuntime.Get<Il2CppClass>(klass));

        public static uint il2cpp_field_get_offset(IntPtr field) => (uint)Il2CppRuntime.Get<Il2CppField>(field).Offset;

        public static IntPtr il2cpp_object_get_virtual_method(IntPtr obj, IntPtr method) =>
            Il2CppRuntime.ClassOf(obj).VirtualMethods.TryGetValue(method, out var implementation) ? implementation.Pointer : method;

        public static IntPtr il2cpp_runtime_invoke(IntPtr method, IntPtr obj, void** param, ref IntPtr exc)
        {
            try
            {
                // A null object fails here even for a static method; the real
                // il2cpp_runtime_invoke accepts a null object when the method is static.
                if (obj == IntPtr.Zero)
                    throw new NullReferenceException();
                return Il2CppRuntime.Get<Il2CppMethod>(method).Body(obj, (IntPtr*)param);
            }
            catch (Exception e)
            {
                exc = Il2CppRuntime.New(Il2CppRuntime.ExceptionClass);
                Il2CppRuntime.Field<IntPtr>(exc, "message") = ManagedStringToIl2Cpp($"{e.GetType().FullName}: {e.Message}");
                return IntPtr.Zero;
            }
        }

        /// <summary>
        /// A plain store here; the real il2cpp_gc_wbarrier_set_field also tells the garbage
        /// collector about the new reference.
        /// </summary>
        public static void il2cpp_gc_wbarrier_set_field(IntPtr obj, IntPtr targetAddress, IntPtr value) => *(IntPtr*)targetAddress = value;

        public static IntPtr il2cpp_object_unbox(IntPtr obj) => obj + Il2CppRuntime.HeaderSize;

        public static string Il2CppStringToManaged(IntPtr il2CppString) => il2CppString == IntPtr.Zero
            ? null
            : new string((char*)(il2CppString + Il2CppRuntime.HeaderSize + sizeof(int)), 0, *(int*)(il2CppString + Il2CppRuntime.HeaderSize));

        public static IntPtr ManagedStringToIl2Cpp(string str)
        {
            if (str == null)
                return IntPtr.Zero;
            var native = Il2CppRuntime.New(Il2CppRuntime.StringClass, sizeof(int) + 2 * str.Length);
            *(int*)(native + Il2CppRuntime.HeaderSize) = str.Length;
            str.AsSpan().CopyTo(new Span<char>((void*)(native + Il2CppRuntime.HeaderSize + sizeof(int)), str.Length));
            return native;
        }
    }
}

namespace Il2CppInterop.Runtime.Runtime
{
    /// <summary>A native method: called with the object and its argument slots.</summary>
    public unsafe delegate IntPtr Il2CppMethodBody(IntPtr obj, IntPtr* args);

    public sealed class Il2CppField
    {
        public readonly int Offset;
        public readonly IntPtr Pointer;

        public Il2CppField(int offset)
        {
            Offset = offset;
            Pointer = Il2CppRuntime.Handle(this);
        }
    }

    public sealed class Il2CppMethod
    {
        public readonly Il2CppMethodBody Body;
        public readonly IntPtr Pointer;

        public Il2CppMethod(Il2CppMethodBody body)
        {
            Body = body;
            Pointer = Il2CppRuntime.Handle(this);
        }
    }

    public sealed class Il2CppClass
    {
        public readonly IntPtr Pointer;
        public readonly int Size = Il2CppRuntime.HeaderSize;
        public readonly Dictionary<string, Il2CppField> Fields = new Dictionary<string, Il2CppField>();
        public readonly Dictionary<int, Il2CppMethod> Methods = new Dictionary<int, Il2CppMethod>();
        public readonly Dictionary<IntPtr, Il2CppMethod> VirtualMethods = new Dictionary<IntPtr, Il2CppMethod>();

        /// <summary>Registers a class under its assembly, namespace and name; fields are laid out
        /// after the header in the order given, each at an offset aligned to a pointer.</summary>
        public Il2CppClass(string assembly, string namespaze, string name, params (string Name, int Size)[] fields)
        {
            foreach (var (fieldName, fieldSize) in fields)
            {
                Fields[fieldName] = new Il2CppField(Size);
                // Each field is rounded up to whole pointer sizes, so in a 64-bit process a bool
                // takes 8 bytes and three bools sit at 24, 32 and 40 after an 8-byte key at 16.
                // Real IL2CPP lays fields out by their own size and alignment, so those bools
                // would share consecutive bytes.
                Size += (fieldSize + IntPtr.Size - 1) / IntPtr.Size * IntPtr.Size;
            }
            Pointer = Il2CppRuntime.Handle(this);
            Il2CppRuntime.Classes[(assembly, namespaze, name)] = this;
        }

        /// <summary>Registers a method of this class under its token; a null body is abstract.</summary>
        public Il2CppClass Method(int token, Il2CppMethodBody body)
        {
            Methods[token] = new Il2CppMethod(body);
            return this;
        }

        /// <summary>Registers this class's override of the method that a base class holds under the token.</summary>
        public Il2CppClass Override(Il2CppClass baseClass, int token, Il2CppMethodBody body)
        {
            VirtualMethods[baseClass.Methods[token].Pointer] = new Il2CppMethod(body);
            return this;
        }
    }

    public static unsafe class Il2CppRuntime
    {
        /// <summary>The class pointer and the monitor, as in IL2CPP.</summary>
        public const int HeaderSize = 16;
        public static readonly ConcurrentDictionary<(string, string, string), Il2CppClass> Classes = new ConcurrentDictionary<(string, string, string), Il2CppClass>();
        public static readonly Il2CppClass StringClass = new Il2CppClass("mscorlib.dll", "System", "String");
        public static readonly Il2CppClass ExceptionClass = new Il2CppClass("mscorlib.dll", "System", "Exception", ("message", 8));
        public static readonly Il2CppClass ListClass = new Il2CppClass("mscorlib.dll", "System.Collections.Generic", "List`1", ("_size", 8));

        public static IntPtr Handle(object target) => GCHandle.ToIntPtr(GCHandle.Alloc(target));

        public static T Get<T>(IntPtr handle) => (T)GCHandle.FromIntPtr(handle).Target;

        public static Il2CppClass ClassOf(IntPtr obj) => Get<Il2CppClass>(*(IntPtr*)NotNull(obj));

        /// <summary>A new zeroed native object of the class, with room for extra bytes after its fields.</summary>
        public static IntPtr New(Il2CppClass klass, int extraSize = 0)
        {
            var obj = (IntPtr)NativeMemory.AllocZeroed((nuint)(klass.Size + extraSize));
            *(IntPtr*)obj = klass.Pointer;
            return obj;
        }

        /// <summary>A field of a native object, found by name in its class; a null object fails as IL2CPP does.</summary>
        public static ref T Field<T>(IntPtr obj, string name) where T : unmanaged =>
            ref *(T*)(obj + ClassOf(obj).Fields[name].Offset);

        public static IntPtr Box<T>(Il2CppClass klass, T value) where T : unmanaged
        {
            var obj = New(klass, sizeof(T));
            *(T*)(obj + HeaderSize) = value;
            return obj;
        }

        /// <summary>A new native list: its size, then the item pointers.</summary>
        public static IntPtr NewList(IEnumerable<IntPtr> items)
        {
            var array = items.ToArray();
            var list = New(ListClass, array.Length * sizeof(IntPtr));
            Field<IntPtr>(list, "_size") = array.Length;
            array.CopyTo(new Span<IntPtr>((void*)(list + ListClass.Size), array.Length));
            return list;
        }

        public static IntPtr[] ListItems(IntPtr list) =>
            new Span<IntPtr>((void*)(list + ListClass.Size), (int)Field<IntPtr>(list, "_size")).ToArray();

        private static IntPtr NotNull(IntPtr obj) => obj == IntPtr.Zero ? throw new NullReferenceException() : obj;
    }
}
