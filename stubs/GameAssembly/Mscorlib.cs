// Stand-in for the game's IL2CPP runtime (not the real one): the mscorlib.dll classes that the
// proxies and the replacement library bind to, with their native behaviour.
using System;
using System.Collections.Generic;
using System.Linq;

namespace GameAssembly;

public static unsafe class Mscorlib
{
    const string Image = "mscorlib.dll", Generic = "System.Collections.Generic";

    public static Klass Object, ValueType, Int32, Boolean, String, RuntimeType, RuntimeMethodInfo, Action, KeyValuePair, Dictionary;

    internal static void Register()
    {
        Object = Klass.Define(Image, "System", "Object").Done();
        ValueType = Klass.Define(Image, "System", "ValueType", parent: _ => Object).Done();
        Int32 = Primitive("Int32", 4);
        Boolean = Primitive("Boolean", 1);
        Primitive("Single", 4);
        Primitive("Byte", 1);
        Primitive("IntPtr", IntPtr.Size);
        String = Klass.Define(Image, "System", "String", parent: _ => Object).Done();
        var exception = Klass.Define(Image, "System", "Exception", parent: _ => Object).AddField("_message").Done();
        Klass.Define(Image, "System", "ArgumentException", parent: _ => exception).Done();
        Klass.Define(Image, "System", "InvalidCastException", parent: _ => exception).Done();
        Klass.Define(Image, Generic, "KeyNotFoundException", parent: _ => exception).Done();

        var multicast = Klass.Define(Image, "System", "MulticastDelegate", parent: _ => Object)
            .AddField("m_target").AddField("method").AddField("callback")
            .Add(0, "Invoke", 0, InvokeDelegate, isVirtual: true).Done();
        Action = Klass.Define(Image, "System", "Action", parent: _ => multicast).Done();
        Klass.Define(Image, "System", "Func`1", 1, _ => multicast);

        RuntimeType = Klass.Define(Image, "System", "RuntimeType", parent: _ => Object).AddField("_impl")
            .Add(0, "MakeGenericType", 1, (_, self, args) =>
                Klass.From(Il2Cpp.il2cpp_class_from_type(Memory.Ref(self, "_impl"))).Close(Il2Cpp.Classes(args[0])).TypeObject)
            .Done();
        RuntimeMethodInfo = Klass.Define(Image, "System.Reflection", "RuntimeMethodInfo", parent: _ => Object).AddField("_method")
            .Add(0, "MakeGenericMethod", 1, (_, self, args) => Il2Cpp.il2cpp_method_get_object(
                Handle.Get<Method>(Memory.Ref(self, "_method")).MakeGeneric(Il2Cpp.Classes(args[0])).Ptr, IntPtr.Zero))
            .Done();

        KeyValuePair = Klass.Define(Image, Generic, "KeyValuePair`2", 2, _ => ValueType, valueType: true)
            .AddField("key", a => a[0]).AddField("value", a => a[1]);
        // Entries sit in a managed list of key and value bytes that is searched in order, unlike
        // the real Dictionary, which hashes keys through its equality comparer. Here a string key
        // matches by its text and any other key by its raw bytes.
        Dictionary = Klass.Define(Image, Generic, "Dictionary`2", 2, _ => Object).AddField("_entries")
            .Add(0, ".ctor", 0, (_, self, _) => { Memory.SetRef(self, "_entries", Handle.Of(new List<(byte[], byte[])>())); return IntPtr.Zero; });
        foreach (var name in new[] { "KeyCollection", "ValueCollection" })
            Klass.Define(Image, Generic, name, 2, _ => Object, outer: Dictionary).AddField("_dictionary").AddField("_kind", _ => Int32)
                .Add(0, "get_Count", 0, (_, self, _) => Memory.Box("Int32", Entries(Memory.Ref(self, "_dictionary")).Count), isVirtual: true)
                .Add(0, "GetEnumerator", 0, (_, self, _) => Enumerator(Memory.Ref(self, "_dictionary"), Memory.Int(self, "_kind")), isVirtual: true);
        // Enumerator is a reference class here, and KeyCollection and ValueCollection hand it out
        // too, whereas the real Dictionary and each of its collections have their own Enumerator
        // structs.
        Klass.Define(Image, Generic, "Enumerator", 2, _ => Object, outer: Dictionary)
            .AddField("_dictionary").AddField("_kind", _ => Int32).AddField("_index", _ => Int32)
            .Add(0, "MoveNext", 0, MoveNext, isVirtual: true)
            .Add(0, "get_Current", 0, Current, isVirtual: true);
    }

    static Klass Primitive(string name, int size) => Klass.Define(Image, "System", name, parent: _ => ValueType, valueType: true, valueSize: size).Done();

    static IntPtr InvokeDelegate(Method method, IntPtr self, IntPtr* args)
    {
        if (Handle.Get<Func<IntPtr>>(Memory.Ref(self, "callback")) is not { } callback)
        {
            var target = Handle.Get<Method>(Memory.Ref(self, "method"));
            return target.Body(target, Memory.Ref(self, "m_target"), args);
        }
        try
        {
            return callback();
        }
        catch (Exception e) when (e is not NativeException)
        {
            throw Memory.Raise("System", "Exception", e.Message);
        }
    }

    /// <summary>A delegate bound to a native target and method.</summary>
    public static IntPtr NewAction(IntPtr target, Method method)
    {
        var action = Memory.New(Action);
        Memory.SetRef(action, "m_target", target);
        Memory.SetRef(action, "method", method.Ptr);
        return action;
    }

    public static List<(byte[] Key, byte[] Value)> Entries(IntPtr dictionary) => Handle.Get<List<(byte[], byte[])>>(Memory.Ref(dictionary, "_entries"));

    public static IntPtr NewDictionary(Klass key, Klass value)
    {
        var klass = Dictionary.Close([key, value]);
        var dictionary = Memory.New(klass);
        var ctor = klass.Methods[0];
        ctor.Body(ctor, dictionary, null);
        return dictionary;
    }

    /// <summary>A string key is found by its text, any other key by its bytes.</summary>
    public static int IndexOf(IntPtr dictionary, byte[] key) => Memory.ClassOf(dictionary).Args[0] == String
        ? Entries(dictionary).FindIndex(e => Memory.Text(Memory.Pointer(e.Key)) == Memory.Text(Memory.Pointer(key)))
        : Entries(dictionary).FindIndex(e => e.Key.SequenceEqual(key));

    /// <summary>The value stored under that key, or null when the key is unknown.</summary>
    public static byte[] ValueOf(IntPtr dictionary, byte[] key) => IndexOf(dictionary, key) is var index && index >= 0 ? Entries(dictionary)[index].Value : null;

    public static IntPtr Collection(IntPtr dictionary, int kind) => View(kind == 1 ? "KeyCollection" : "ValueCollection", dictionary, kind);

    /// <summary>An enumerator of the pairs (kind 0), the keys (1) or the values (2).</summary>
    public static IntPtr Enumerator(IntPtr dictionary, int kind) => View("Enumerator", dictionary, kind);

    /// <summary>An object of a nested class of the dictionary's own closed class, over that dictionary.</summary>
    static IntPtr View(string nested, IntPtr dictionary, int kind)
    {
        var view = Memory.New(Dictionary.Nested[nested].Close(Memory.ClassOf(dictionary).Args));
        Memory.SetRef(view, "_dictionary", dictionary);
        Memory.Set(view, "_kind", BitConverter.GetBytes(kind));
        return view;
    }

    /// <summary>
    /// No version is checked, so a dictionary that gains entries during enumeration does not throw
    /// InvalidOperationException as the real enumerator does.
    /// </summary>
    static IntPtr MoveNext(Method method, IntPtr self, IntPtr* args)
    {
        int index = Memory.Int(self, "_index") + 1;
        Memory.Set(self, "_index", BitConverter.GetBytes(index));
        return Memory.Box("Boolean", index <= Entries(Memory.Ref(self, "_dictionary")).Count);
    }

    static IntPtr Current(Method method, IntPtr self, IntPtr* args)
    {
        var (key, value) = Entries(Memory.Ref(self, "_dictionary"))[Memory.Int(self, "_index") - 1];
        var types = method.Klass.Args;
        return Memory.Int(self, "_kind") switch
        {
            1 => Memory.Result(types[0], key),
            2 => Memory.Result(types[1], value),
            _ => Memory.Box(KeyValuePair.Close(types), Pair(types, key, value)),
        };
    }

    /// <summary>The inline bytes of a KeyValuePair of those type arguments.</summary>
    public static byte[] Pair(Klass[] types, byte[] key, byte[] value)
    {
        var klass = KeyValuePair.Close(types);
        var bytes = new byte[klass.ValueSize];
        key.CopyTo(bytes, klass.Fields[0].Offset - Memory.Header);
        value.CopyTo(bytes, klass.Fields[1].Offset - Memory.Header);
        return bytes;
    }

    public static (byte[] Key, byte[] Value) Unpair(Klass[] types, IntPtr data)
    {
        var klass = KeyValuePair.Close(types);
        return (Memory.Read(data + klass.Fields[0].Offset - Memory.Header, klass.Fields[0].Size),
            Memory.Read(data + klass.Fields[1].Offset - Memory.Header, klass.Fields[1].Size));
    }
}
