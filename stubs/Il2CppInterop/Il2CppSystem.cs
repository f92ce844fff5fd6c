// Replacement for Il2CppInterop's generated Il2CppSystem wrappers (not the real library): the
// mscorlib types that the proxies name, with the members that their users call.
using System;
using GameAssembly;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.InteropTypes.Arrays;

namespace Il2CppSystem
{
    public class Object(IntPtr pointer) : Il2CppObjectBase(pointer);

    public class ValueType(IntPtr pointer) : Object(pointer);

    public struct RuntimeTypeHandle
    {
        public IntPtr value;
    }

    public unsafe class Type(IntPtr pointer) : Object(pointer)
    {
        static Type() => Il2CppClassPointerStore<Type>.NativeClassPtr = IL2CPP.GetIl2CppClass("mscorlib.dll", "System", "RuntimeType");

        public static Type internal_from_handle(IntPtr handle) => new(Il2Cpp.il2cpp_type_get_object(handle));

        public Type MakeGenericType(Il2CppReferenceArray<Type> typeArguments) =>
            new(IL2CPP.InvokeByName(this, "MakeGenericType", IL2CPP.Il2CppObjectBaseToPtr(typeArguments)));

        public RuntimeTypeHandle TypeHandle => new() { value = *(IntPtr*)(Pointer + (int)IL2CPP.FieldOffset(Il2Cpp.il2cpp_object_get_class(Pointer), "_impl")) };
    }

    public class Action(IntPtr pointer) : Object(pointer)
    {
        static Action() => Il2CppClassPointerStore<Action>.NativeClassPtr = IL2CPP.GetIl2CppClass("mscorlib.dll", "System", "Action");

        public static implicit operator Action(System.Action action) => new(Il2Cpp.il2cpp_delegate_new_managed(
            Il2CppClassPointerStore<Action>.NativeClassPtr, () =>
            {
                action();
                return IntPtr.Zero;
            }));

        public void Invoke() => IL2CPP.InvokeByName(this, "Invoke");
    }

    public class Func<TResult>(IntPtr pointer) : Object(pointer)
    {
        static Func() => Il2CppClassPointerStore<Func<TResult>>.NativeClassPtr = IL2CPP.il2cpp_class_from_type(Type.internal_from_handle(
            IL2CPP.il2cpp_class_get_type(IL2CPP.GetIl2CppClass("mscorlib.dll", "System", "Func`1"))).MakeGenericType(new Il2CppReferenceArray<Type>(
            new[] { Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<TResult>.NativeClassPtr)) })).TypeHandle.value);

        public static implicit operator Func<TResult>(System.Func<TResult> function) => new(Il2Cpp.il2cpp_delegate_new_managed(
            Il2CppClassPointerStore<Func<TResult>>.NativeClassPtr, () => IL2CPP.ValueToResult(function())));
    }
}

namespace Il2CppSystem.Reflection
{
    public class MethodInfo(IntPtr pointer) : Object(pointer)
    {
        public MethodInfo MakeGenericMethod(Il2CppReferenceArray<Type> typeArguments) =>
            new(IL2CPP.InvokeByName(this, "MakeGenericMethod", IL2CPP.Il2CppObjectBaseToPtr(typeArguments)));
    }
}

namespace Il2CppSystem.Collections
{
    public class IEnumerator(IntPtr pointer) : Il2CppObjectBase(pointer)
    {
        public bool MoveNext() => IL2CPP.PointerToValueGeneric<bool>(IL2CPP.InvokeByName(this, "MoveNext"), false, true);

        public Object Current => IL2CPP.PointerToValueGeneric<Object>(IL2CPP.InvokeByName(this, "get_Current"), false, true);
    }
}

namespace Il2CppSystem.Collections.Generic
{
    public class IDictionary<TKey, TValue>(IntPtr pointer) : Il2CppObjectBase(pointer);

    /// <summary>
    /// Members here call InvokeByName, which looks the method up by name and argument count on the
    /// object's class at each call, whereas generated wrappers resolve method pointers once by
    /// token and reach virtual methods through il2cpp_object_get_virtual_method.
    /// </summary>
    public class ICollection<T>(IntPtr pointer) : Il2CppObjectBase(pointer)
    {
        public int Count => IL2CPP.PointerToValueGeneric<int>(IL2CPP.InvokeByName(this, "get_Count"), false, true);

        public IEnumerator<T> GetEnumerator() => IL2CPP.PointerToValueGeneric<IEnumerator<T>>(IL2CPP.InvokeByName(this, "GetEnumerator"), false, true);
    }

    public class IEnumerator<T>(IntPtr pointer) : Il2CppObjectBase(pointer)
    {
        public bool MoveNext() => IL2CPP.PointerToValueGeneric<bool>(IL2CPP.InvokeByName(this, "MoveNext"), false, true);

        public T Current => IL2CPP.PointerToValueGeneric<T>(IL2CPP.InvokeByName(this, "get_Current"), false, true);
    }

    public class KeyValuePair<TKey, TValue> : ValueType
    {
        static KeyValuePair() => Il2CppClassPointerStore<KeyValuePair<TKey, TValue>>.NativeClassPtr = IL2CPP.il2cpp_class_from_type(Type.internal_from_handle(
            IL2CPP.il2cpp_class_get_type(IL2CPP.GetIl2CppClass("mscorlib.dll", "System.Collections.Generic", "KeyValuePair`2"))).MakeGenericType(
            new Il2CppReferenceArray<Type>(new[]
            {
                Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<TKey>.NativeClassPtr)),
                Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<TValue>.NativeClassPtr)),
            })).TypeHandle.value);

        public KeyValuePair(IntPtr pointer) : base(pointer)
        {
        }

        public KeyValuePair(TKey key, TValue value) : base(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<KeyValuePair<TKey, TValue>>.NativeClassPtr))
        {
            IL2CPP.WriteValue(Field("key"), key);
            IL2CPP.WriteValue(Field("value"), value);
        }

        private IntPtr Field(string name) => Pointer + (int)IL2CPP.FieldOffset(Il2CppClassPointerStore<KeyValuePair<TKey, TValue>>.NativeClassPtr, name);

        public TKey Key => IL2CPP.PointerToValueGeneric<TKey>(Field("key"), true, false);

        public TValue Value => IL2CPP.PointerToValueGeneric<TValue>(Field("value"), true, false);
    }
}
