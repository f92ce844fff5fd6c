// Replacement for Il2CppInterop's runtime (not the real library): the base of every wrapper, the
// pool that hands out wrappers for native pointers, and the native array wrappers.
using System;
using System.Collections.Generic;
using GameAssembly;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.Runtime;

namespace Il2CppInterop.Runtime.InteropTypes
{
    /// <summary>
    /// Imitates Il2CppInterop's wrapper base, pointer-keyed wrapper pool and native array wrappers.
    /// The base here only keeps the pointer it is given in a plain property. Il2CppInterop's
    /// Il2CppObjectBase instead creates a GC handle for the object in its constructor and reads
    /// Pointer back through that handle.
    /// </summary>
    public class Il2CppObjectBase(IntPtr pointer)
    {
        public IntPtr Pointer { get; } = pointer;
    }
}

namespace Il2CppInterop.Runtime.Runtime
{
    public static class Il2CppObjectPool
    {
        private static readonly Dictionary<IntPtr, WeakReference<Il2CppObjectBase>> Wrappers = [];

        /// <summary>The wrapper already made for this pointer when it is a T, else a new one.</summary>
        public static T Get<T>(IntPtr pointer)
        {
            if (Wrappers.TryGetValue(pointer, out var known) && known.TryGetTarget(out var wrapper) && wrapper is T existing)
                return existing;
            var created = (T)Activator.CreateInstance(typeof(T), pointer);
            Wrappers[pointer] = new WeakReference<Il2CppObjectBase>(created as Il2CppObjectBase);
            return created;
        }
    }
}

namespace Il2CppInterop.Runtime.InteropTypes.Arrays
{
    public abstract unsafe class Il2CppArrayBase<T>(IntPtr pointer) : Il2CppObjectBase(pointer)
    {
        public int Length => (int)*(long*)(Pointer + 24);

        protected IntPtr ElementPointer(int index) => index >= 0 && index < Length
            ? Pointer + Memory.ArrayData + index * Il2Cpp.il2cpp_array_element_size(Il2Cpp.il2cpp_object_get_class(Pointer))
            : throw new IndexOutOfRangeException();

        public abstract T this[int index] { get; set; }

        protected static IntPtr NewArray(long length) => Il2Cpp.il2cpp_array_new(Il2CppClassPointerStore<T>.NativeClassPtr, length);

        protected void Fill(T[] values)
        {
            for (int i = 0; i < values.Length; i++)
                this[i] = values[i];
        }
    }

    public class Il2CppStructArray<T> : Il2CppArrayBase<T> where T : unmanaged
    {
        public Il2CppStructArray(IntPtr pointer) : base(pointer)
        {
        }

        public Il2CppStructArray(long length) : base(NewArray(length))
        {
        }

        public Il2CppStructArray(T[] values) : this((long)values.Length) => Fill(values);

        public override unsafe T this[int index]
        {
            get => *(T*)ElementPointer(index);
            set => *(T*)ElementPointer(index) = value;
        }
    }

    public class Il2CppStringArray : Il2CppArrayBase<string>
    {
        public Il2CppStringArray(string[] values) : base(NewArray(values.Length)) => Fill(values);

        public override unsafe string this[int index]
        {
            get => IL2CPP.PointerToValueGeneric<string>(ElementPointer(index), true, false);
            set => *(IntPtr*)ElementPointer(index) = IL2CPP.ManagedStringToIl2Cpp(value);
        }
    }

    /// <summary>An array of wrappers; an element of a native value type sits inline and is boxed when read.</summary>
    public class Il2CppReferenceArray<T> : Il2CppArrayBase<T> where T : Il2CppObjectBase
    {
        public Il2CppReferenceArray(IntPtr pointer) : base(pointer)
        {
        }

        public Il2CppReferenceArray(long length) : base(NewArray(length))
        {
        }

        public Il2CppReferenceArray(T[] values) : this((long)values.Length) => Fill(values);

        private static bool Inline => Il2Cpp.il2cpp_class_is_valuetype(Il2CppClassPointerStore<T>.NativeClassPtr);

        public override unsafe T this[int index]
        {
            get => Inline
                ? Il2CppObjectPool.Get<T>(Il2Cpp.il2cpp_value_box(Il2CppClassPointerStore<T>.NativeClassPtr, ElementPointer(index)))
                : IL2CPP.PointerToValueGeneric<T>(ElementPointer(index), true, false);
            set
            {
                int size = Il2Cpp.il2cpp_array_element_size(Il2Cpp.il2cpp_object_get_class(Pointer));
                if (Inline)
                    Buffer.MemoryCopy((void*)Il2Cpp.il2cpp_object_unbox(value.Pointer), (void*)ElementPointer(index), size, size);
                else
                    *(IntPtr*)ElementPointer(index) = IL2CPP.Il2CppObjectBaseToPtr(value);
            }
        }
    }
}
