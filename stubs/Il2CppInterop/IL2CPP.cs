// Replacement for Il2CppInterop's runtime (not the real library): the calls into the IL2CPP
// runtime that the proxies make, forwarded to the host, and the rules for turning native
// results into managed values.
using System;
using System.Runtime.CompilerServices;
using GameAssembly;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.Runtime;

namespace Il2CppInterop.Runtime;

public static unsafe class IL2CPP
{
    public static IntPtr GetIl2CppClass(string assemblyName, string namespaze, string className) => Il2Cpp.il2cpp_class_from_name(assemblyName, namespaze, className);

    public static IntPtr GetIl2CppNestedType(IntPtr enclosingType, string nestedTypeName) => Il2Cpp.il2cpp_class_get_nested_type(enclosingType, nestedTypeName);

    public static IntPtr GetIl2CppField(IntPtr clazz, string fieldName) => Il2Cpp.il2cpp_class_get_field_from_name(clazz, fieldName);

    public static IntPtr GetIl2CppMethodByToken(IntPtr clazz, int token) => Il2Cpp.il2cpp_class_get_method_from_token(clazz, token);

    public static IntPtr il2cpp_class_get_type(IntPtr klass) => Il2Cpp.il2cpp_class_get_type(klass);

    public static IntPtr il2cpp_class_from_type(IntPtr type) => Il2Cpp.il2cpp_class_from_type(type);

    public static void il2cpp_runtime_class_init(IntPtr klass) => Il2Cpp.il2cpp_runtime_class_init(klass);

    public static IntPtr il2cpp_object_new(IntPtr klass) => Il2Cpp.il2cpp_object_new(klass);

    public static IntPtr il2cpp_runtime_invoke(IntPtr method, IntPtr obj, void** param, ref IntPtr exc) => Il2Cpp.il2cpp_runtime_invoke(method, obj, (IntPtr*)param, ref exc);

    public static IntPtr il2cpp_object_get_virtual_method(IntPtr obj, IntPtr method) => Il2Cpp.il2cpp_object_get_virtual_method(obj, method);

    public static IntPtr il2cpp_object_unbox(IntPtr obj) => Il2Cpp.il2cpp_object_unbox(obj);

    public static uint il2cpp_field_get_offset(IntPtr field) => Il2Cpp.il2cpp_field_get_offset(field);

    public static void il2cpp_gc_wbarrier_set_field(IntPtr obj, IntPtr targetAddress, IntPtr gcObj) => Il2Cpp.il2cpp_gc_wbarrier_set_field(obj, targetAddress, gcObj);

    public static void il2cpp_field_static_get_value(IntPtr field, void* value) => Il2Cpp.il2cpp_field_static_get_value(field, value);

    public static void il2cpp_field_static_set_value(IntPtr field, void* value) => Il2Cpp.il2cpp_field_static_set_value(field, value);

    public static IntPtr il2cpp_method_get_object(IntPtr method, IntPtr refclass) => Il2Cpp.il2cpp_method_get_object(method, refclass);

    public static IntPtr il2cpp_method_get_from_reflection(IntPtr method) => Il2Cpp.il2cpp_method_get_from_reflection(method);

    public static IntPtr Il2CppObjectBaseToPtr(Il2CppObjectBase obj) => obj?.Pointer ?? IntPtr.Zero;

    public static IntPtr Il2CppObjectBaseToPtrNotNull(Il2CppObjectBase obj) =>
        obj != null && obj.Pointer != IntPtr.Zero ? obj.Pointer : throw new NullReferenceException("The wrapper holds no native object.");

    public static string Il2CppStringToManaged(IntPtr il2CppString) => Il2Cpp.il2cpp_string_to_managed(il2CppString);

    public static IntPtr ManagedStringToIl2Cpp(string str) => Il2Cpp.il2cpp_string_new(str);

    /// <summary>
    /// A call result is a boxed value for a value type and an object pointer otherwise; a field
    /// pointer holds the value itself, or the object pointer. Zero gives null.
    /// </summary>
    public static T PointerToValueGeneric<T>(IntPtr pointer, bool isFieldPointer, bool valueTypeWouldBeBoxed)
    {
        if (typeof(T).IsValueType)
        {
            if (!isFieldPointer && valueTypeWouldBeBoxed)
                pointer = pointer == IntPtr.Zero ? pointer : il2cpp_object_unbox(pointer);
            return pointer == IntPtr.Zero ? default : Unsafe.Read<T>((void*)pointer);
        }
        if (isFieldPointer)
            pointer = *(IntPtr*)pointer;
        if (pointer == IntPtr.Zero)
            return default;
        return typeof(T) == typeof(string) ? (T)(object)Il2CppStringToManaged(pointer) : Il2CppObjectPool.Get<T>(pointer);
    }

    /// <summary>A managed value as a call result: boxed for a value type, the object pointer otherwise.</summary>
    internal static IntPtr ValueToResult<T>(T value)
    {
        if (typeof(T).IsValueType)
            return Il2Cpp.il2cpp_value_box(Il2CppClassPointerStore<T>.NativeClassPtr, (IntPtr)Unsafe.AsPointer(ref value));
        return value is string text ? ManagedStringToIl2Cpp(text) : Il2CppObjectBaseToPtr(value as Il2CppObjectBase);
    }

    /// <summary>Stores a managed value where a field or an array element of its type sits.</summary>
    internal static void WriteValue<T>(IntPtr at, T value)
    {
        if (typeof(T).IsValueType)
            Unsafe.Write((void*)at, value);
        else
            *(IntPtr*)at = ValueToResult(value);
    }

    /// <summary>Invokes the most derived method of that name on the object's own class.</summary>
    internal static IntPtr InvokeByName(Il2CppObjectBase target, string name, params IntPtr[] args)
    {
        var obj = Il2CppObjectBaseToPtrNotNull(target);
        var method = Il2Cpp.il2cpp_class_get_method_from_name(Il2Cpp.il2cpp_object_get_class(obj), name, args.Length);
        IntPtr exc = IntPtr.Zero;
        fixed (IntPtr* argv = args)
        {
            var result = il2cpp_runtime_invoke(method, obj, (void**)argv, ref exc);
            Il2CppException.RaiseExceptionIfNecessary(exc);
            return result;
        }
    }

    internal static uint FieldOffset(IntPtr klass, string name) => il2cpp_field_get_offset(GetIl2CppField(klass, name));
}

/// <summary>
/// The native class of T: for a wrapper type, running T's static constructor fills it; for int,
/// float, bool, byte and string it is the host's System class.
/// </summary>
public static class Il2CppClassPointerStore<T>
{
    public static IntPtr NativeClassPtr;

    static Il2CppClassPointerStore()
    {
        if (typeof(T).IsPrimitive || typeof(T) == typeof(string))
            NativeClassPtr = IL2CPP.GetIl2CppClass("mscorlib.dll", "System", typeof(T).Name);
        else
            RuntimeHelpers.RunClassConstructor(typeof(T).TypeHandle);
    }
}

public class Il2CppException(IntPtr exception) : Exception(Il2Cpp.il2cpp_format_exception(exception))
{
    public static void RaiseExceptionIfNecessary(IntPtr returnedException)
    {
        if (returnedException != IntPtr.Zero)
            throw new Il2CppException(returnedException);
    }
}
