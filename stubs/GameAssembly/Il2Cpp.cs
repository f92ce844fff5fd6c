// Stand-in for the game's IL2CPP runtime (not the real one): the exported functions, which the
// replacement Il2CppInterop library calls as it would call the native runtime.
using System;
using System.Collections.Generic;
using System.Linq;

namespace GameAssembly;

/// <summary>
/// Answers the runtime's exported calls from class tables that Mscorlib, FsmImage and GameImage
/// build in managed memory when this class is first used, rather than from native metadata. Method
/// handles map to Method records whose managed Body runs on invoke, and only a NativeException
/// becomes the exc pointer; any other exception propagates to the caller.
/// </summary>
public static unsafe class Il2Cpp
{
    static Il2Cpp()
    {
        Mscorlib.Register();
        FsmImage.Register();
        GameImage.Register();
    }

    public static IntPtr il2cpp_class_from_name(string image, string ns, string name) => Klass.Find(image, ns, name)?.Ptr ?? IntPtr.Zero;

    /// <summary>A nested type is looked up on the definition of a closed class.</summary>
    public static IntPtr il2cpp_class_get_nested_type(IntPtr klass, string name)
    {
        var outer = Klass.From(klass);
        return (outer.Definition ?? outer).Nested.GetValueOrDefault(name)?.Ptr ?? IntPtr.Zero;
    }

    public static IntPtr il2cpp_class_get_field_from_name(IntPtr klass, string name) => Klass.From(klass).FindField(name)?.Ptr ?? IntPtr.Zero;

    public static IntPtr il2cpp_class_get_method_from_token(IntPtr klass, int token) => Klass.From(klass).FindMethod(m => m.Token == token)?.Ptr ?? IntPtr.Zero;

    public static IntPtr il2cpp_class_get_method_from_name(IntPtr klass, string name, int argc) =>
        Klass.From(klass).FindMethod(m => m.ShortName == name && m.ParamCount == argc)?.Ptr ?? IntPtr.Zero;

    public static IntPtr il2cpp_class_get_type(IntPtr klass) => Klass.From(klass).TypePtr;

    public static IntPtr il2cpp_class_from_type(IntPtr type) => *(IntPtr*)type;

    public static bool il2cpp_class_is_valuetype(IntPtr klass) => Klass.From(klass).IsValueType;

    public static int il2cpp_array_element_size(IntPtr arrayClass) => Klass.From(arrayClass).Element.ValueSize;

    public static IntPtr il2cpp_type_get_object(IntPtr type) => Klass.From(il2cpp_class_from_type(type)).TypeObject;

    public static void il2cpp_runtime_class_init(IntPtr klass) => Klass.From(klass).Initialize();

    public static IntPtr il2cpp_object_new(IntPtr klass) => Memory.New(Klass.From(klass));

    public static IntPtr il2cpp_object_get_class(IntPtr obj) => *(IntPtr*)obj;

    public static IntPtr il2cpp_object_unbox(IntPtr obj) => obj + Memory.Header;

    public static IntPtr il2cpp_value_box(IntPtr klass, IntPtr data)
    {
        var type = Klass.From(klass);
        return Memory.Box(type, Memory.Read(data, type.ValueSize));
    }

    public static IntPtr il2cpp_object_get_virtual_method(IntPtr obj, IntPtr method)
    {
        var declared = Handle.Get<Method>(method);
        return (Memory.Virtual(obj, declared.ShortName, declared.ParamCount) ?? declared).Ptr;
    }

    public static IntPtr il2cpp_runtime_invoke(IntPtr method, IntPtr obj, IntPtr* args, ref IntPtr exc)
    {
        var target = Handle.Get<Method>(method);
        try
        {
            exc = IntPtr.Zero;
            return target.Body(target, obj, args);
        }
        catch (NativeException e)
        {
            exc = e.Object;
            return IntPtr.Zero;
        }
    }

    public static IntPtr il2cpp_method_get_object(IntPtr method, IntPtr klass)
    {
        var info = Memory.New(Mscorlib.RuntimeMethodInfo);
        Memory.SetRef(info, "_method", method);
        return info;
    }

    public static IntPtr il2cpp_method_get_from_reflection(IntPtr info) => Memory.Ref(info, "_method");

    public static uint il2cpp_field_get_offset(IntPtr field) => (uint)Handle.Get<Field>(field).Offset;

    public static void il2cpp_field_static_get_value(IntPtr field, void* value)
    {
        var info = Handle.Get<Field>(field);
        info.Owner.Initialize();
        Buffer.MemoryCopy((void*)(info.Owner.Statics + info.Offset), value, info.Size, info.Size);
    }

    /// <summary>Takes the object pointer itself for a reference-typed field, a pointer to the bytes otherwise.</summary>
    public static void il2cpp_field_static_set_value(IntPtr field, void* value)
    {
        var info = Handle.Get<Field>(field);
        info.Owner.Initialize();
        var at = info.Owner.Statics + info.Offset;
        if (info.Type is { IsValueType: true })
            Buffer.MemoryCopy(value, (void*)at, info.Size, info.Size);
        else
            *(IntPtr*)at = (IntPtr)value;
    }

    /// <summary>
    /// Stores the pointer with no garbage-collector write barrier, whereas the runtime's version
    /// also records the write for the collector.
    /// </summary>
    public static void il2cpp_gc_wbarrier_set_field(IntPtr obj, IntPtr at, IntPtr value) => *(IntPtr*)at = value;

    public static IntPtr il2cpp_string_new(string text) => Memory.String(text);

    public static string il2cpp_string_to_managed(IntPtr str) => Memory.Text(str);

    public static IntPtr il2cpp_array_new(IntPtr element, long length) => Memory.NewArray(Klass.From(element), length);

    public static string il2cpp_format_exception(IntPtr exception) =>
        $"{Memory.ClassOf(exception).Namespace}.{Memory.ClassOf(exception).Name}: {Memory.Text(Memory.Ref(exception, "_message"))}";

    /// <summary>A delegate of that class whose invocation runs a managed callback; it returns the native result.</summary>
    public static IntPtr il2cpp_delegate_new_managed(IntPtr klass, Func<IntPtr> callback)
    {
        var obj = Memory.New(Klass.From(klass));
        Memory.SetRef(obj, "callback", Handle.Of(callback));
        return obj;
    }

    internal static Klass[] Classes(IntPtr typeArray) =>
        Enumerable.Range(0, (int)Memory.Length(typeArray))
            .Select(i => Klass.From(il2cpp_class_from_type(Memory.Ref(*(IntPtr*)Memory.Element(typeArray, i), "_impl"))))
            .ToArray();
}
