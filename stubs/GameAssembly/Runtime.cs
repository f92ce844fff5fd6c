// Stand-in for the game's IL2CPP runtime (not the real one): classes, fields at offsets, method
// descriptors found by token, objects, strings and arrays in unmanaged memory, and the exports
// that the replacement Il2CppInterop library calls the way P/Invoke reaches the native runtime.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace GameAssembly;

public unsafe delegate IntPtr MethodBody(Method method, IntPtr self, IntPtr* args);

/// <summary>A native exception in flight: the exception object that il2cpp_runtime_invoke hands back.</summary>
public sealed class NativeException(IntPtr exception) : Exception
{
    public IntPtr Object { get; } = exception;
}

public static class Handle
{
    public static IntPtr Of(object target) => GCHandle.ToIntPtr(GCHandle.Alloc(target));

    public static T Get<T>(IntPtr handle) where T : class => handle == IntPtr.Zero ? null : (T)GCHandle.FromIntPtr(handle).Target;
}

public sealed class Field
{
    public string Name;
    public Klass Owner, Type;
    public bool IsStatic;
    public int Offset;
    public readonly IntPtr Ptr;

    public Field() => Ptr = Handle.Of(this);

    /// <summary>Bytes the field takes inline: a value type's size, a pointer otherwise.</summary>
    public int Size => Klass.InlineSize(Type);
}

public sealed class Method
{
    public string Name;
    public int Token, ParamCount, Arity;
    public bool IsVirtual, IsStatic;
    public Klass Klass;
    public Klass[] MethodArgs = [];
    public MethodBody Body;
    public readonly IntPtr Ptr;
    private readonly Dictionary<string, Method> closed = [];

    public Method() => Ptr = Handle.Of(this);

    /// <summary>The method name after any explicit interface prefix.</summary>
    public string ShortName => Name[(Name.LastIndexOf('.') + 1)..];

    public Method Copy(Klass klass, Klass[] methodArgs) => new()
    {
        Name = Name, Token = Token, ParamCount = ParamCount, Arity = Arity, IsVirtual = IsVirtual,
        IsStatic = IsStatic, Klass = klass, MethodArgs = methodArgs, Body = Body,
    };

    public Method MakeGeneric(Klass[] args)
    {
        string key = string.Join(",", args.Select(a => a.Ptr));
        if (!closed.TryGetValue(key, out var method))
            closed[key] = method = Copy(Klass, args);
        return method;
    }
}

public sealed unsafe class Klass
{
    private static readonly Dictionary<string, Klass> Registry = [];

    public readonly string Image, Namespace, Name;
    /// <summary>
    /// Ptr is a GCHandle to this managed Klass, and TypePtr is a one-word block holding Ptr;
    /// neither is the native Il2CppClass or Il2CppType structure that IL2CPP hands out, so their
    /// memory has none of that layout.
    /// </summary>
    public readonly IntPtr Ptr, TypePtr;
    public Klass Definition, Parent, Element;
    public Klass[] Args = [];
    public int Arity, Size = Memory.Header;
    public bool IsValueType;
    public List<Field> Fields = [];
    public List<Method> Methods = [];
    public Dictionary<string, Klass> Nested = [];
    public IntPtr Statics;
    public Action<Klass> Initializer;
    private bool initialized;
    private Func<Klass[], Klass> parentOf;
    private readonly List<(string Name, Func<Klass[], Klass> Type, bool IsStatic)> fieldSpecs = [];
    private readonly Dictionary<string, Klass> closed = [];
    private Klass arrayOf;
    private IntPtr typeObject;

    public Klass(string image, string ns, string name, int arity = 0)
    {
        (Image, Namespace, Name, Arity) = (image, ns, name, arity);
        Ptr = Handle.Of(this);
        TypePtr = Marshal.AllocHGlobal(IntPtr.Size);
        *(IntPtr*)TypePtr = Ptr;
    }

    public static Klass From(IntPtr ptr) => Handle.Get<Klass>(ptr);

    public static Klass Find(string image, string ns, string name) => Registry.GetValueOrDefault($"{image}|{ns}|{name}");

    public static Klass Define(string image, string ns, string name, int arity = 0, Func<Klass[], Klass> parent = null,
        bool valueType = false, int valueSize = 0, Klass outer = null)
    {
        var klass = new Klass(image, ns, name, arity) { parentOf = parent, IsValueType = valueType, Size = Memory.Header + valueSize };
        if (outer == null)
            Registry[$"{image}|{ns}|{name}"] = klass;
        else
            outer.Nested[name] = klass;
        return klass;
    }

    public static int InlineSize(Klass type) => type != null && type.IsValueType ? type.Size - Memory.Header : IntPtr.Size;

    public int ValueSize => InlineSize(this);

    public Klass AddField(string name, Func<Klass[], Klass> type = null, bool isStatic = false)
    {
        fieldSpecs.Add((name, type, isStatic));
        return this;
    }

    public Klass Add(int token, string name, int paramCount, MethodBody body, bool isVirtual = false, bool isStatic = false, int arity = 0)
    {
        Methods.Add(new Method
        {
            Token = token, Name = name, ParamCount = paramCount, Body = body, IsVirtual = isVirtual, IsStatic = isStatic,
            Klass = this, Arity = arity,
        });
        return this;
    }

    /// <summary>Lays out a class that takes no type arguments; a generic definition waits for Close.</summary>
    public Klass Done()
    {
        if (Arity == 0)
            Layout();
        return this;
    }

    private void Layout()
    {
        Parent = parentOf?.Invoke(Args);
        int offset = Parent?.Size ?? Size, statics = 0;
        foreach (var (name, typeOf, isStatic) in fieldSpecs)
        {
            var field = new Field { Name = name, Owner = this, Type = typeOf?.Invoke(Args), IsStatic = isStatic };
            int size = field.Size, align = Math.Min(IntPtr.Size, size >= 8 ? 8 : size >= 4 ? 4 : size >= 2 ? 2 : 1);
            ref int at = ref isStatic ? ref statics : ref offset;
            at = (at + align - 1) / align * align;
            field.Offset = at;
            at += size;
            Fields.Add(field);
        }
        Size = IsValueType && fieldSpecs.Count == 0 ? Size : (offset + 7) / 8 * 8;
        Statics = (IntPtr)NativeMemory.AllocZeroed((nuint)Math.Max(statics, 1));
    }

    public Klass Close(Klass[] args)
    {
        string key = string.Join(",", args.Select(a => a.Ptr));
        if (closed.TryGetValue(key, out var klass))
            return klass;
        klass = new Klass(Image, Namespace, Name, Arity)
        {
            Definition = this, Args = args, IsValueType = IsValueType, Size = Size, parentOf = parentOf,
            Nested = Nested, Initializer = Initializer,
        };
        klass.fieldSpecs.AddRange(fieldSpecs);
        klass.Methods = Methods.Select(m => m.Copy(klass, [])).ToList();
        closed[key] = klass;
        klass.Layout();
        return klass;
    }

    public Klass ArrayOf() => arrayOf ??= new Klass(Image, Namespace, Name + "[]") { Element = this };

    public IntPtr TypeObject
    {
        get
        {
            if (typeObject == IntPtr.Zero)
            {
                typeObject = Memory.New(Mscorlib.RuntimeType);
                Memory.SetRef(typeObject, "_impl", TypePtr);
            }
            return typeObject;
        }
    }

    public Field FindField(string name)
    {
        for (var k = this; k != null; k = k.Parent)
            if (k.Fields.Find(f => f.Name == name) is { } field)
                return field;
        return null;
    }

    public Method FindMethod(Func<Method, bool> match)
    {
        for (var k = this; k != null; k = k.Parent)
            if (k.Methods.Find(m => match(m)) is { } method)
                return method;
        return null;
    }

    public void Initialize()
    {
        if (initialized)
            return;
        initialized = true;
        Parent?.Initialize();
        Initializer?.Invoke(this);
    }

    public override string ToString() => Args.Length == 0 ? Name : $"{Name}[{string.Join(",", Args.Select(a => a.Name))}]";
}

/// <summary>Objects in unmanaged memory: a header of class pointer and spare word, then the fields.</summary>
public static unsafe class Memory
{
    /// <summary>
    /// Header and ArrayData stay 16 and 32 whatever IntPtr.Size is, whereas IL2CPP's object header
    /// is two pointers and so takes 8 bytes in a 32-bit process.
    /// </summary>
    public const int Header = 16, ArrayData = 32;

    public static IntPtr New(Klass klass)
    {
        klass.Initialize();
        // Objects come from NativeMemory.AllocZeroed, not from IL2CPP's garbage-collected heap,
        // and the second header word stays zero where IL2CPP keeps its monitor pointer.
        var obj = (IntPtr)NativeMemory.AllocZeroed((nuint)klass.Size);
        *(IntPtr*)obj = klass.Ptr;
        return obj;
    }

    public static Klass ClassOf(IntPtr obj) => Klass.From(*(IntPtr*)obj);

    public static IntPtr Box(Klass klass, byte[] value)
    {
        var obj = New(klass);
        Marshal.Copy(value, 0, obj + Header, value.Length);
        return obj;
    }

    public static IntPtr Box<T>(string name, T value) where T : unmanaged
    {
        var obj = New(Klass.Find("mscorlib.dll", "System", name));
        *(T*)(obj + Header) = value;
        return obj;
    }

    public static byte[] Read(IntPtr at, int size)
    {
        var bytes = new byte[size];
        Marshal.Copy(at, bytes, 0, size);
        return bytes;
    }

    /// <summary>A generic value as bytes: a value type's own bytes, or the object pointer.</summary>
    public static byte[] Arg(Klass type, IntPtr arg) => type.IsValueType ? Read(arg, type.ValueSize) : Bytes(arg);

    public static byte[] Bytes(IntPtr pointer) => IntPtr.Size == 8 ? BitConverter.GetBytes((long)pointer) : BitConverter.GetBytes((int)pointer);

    /// <summary>A call result: a boxed value for a value type, the object pointer otherwise.</summary>
    public static IntPtr Result(Klass type, byte[] value) => type.IsValueType ? Box(type, value) : Pointer(value);

    public static IntPtr Pointer(byte[] value) => value.Length == 8 ? (IntPtr)BitConverter.ToInt64(value) : BitConverter.ToInt32(value);

    static Field FieldOf(IntPtr obj, string name) => ClassOf(obj).FindField(name);

    public static byte[] Get(IntPtr obj, string name)
    {
        var field = FieldOf(obj, name);
        return Read(obj + field.Offset, field.Size);
    }

    public static void Set(IntPtr obj, string name, byte[] value) => Marshal.Copy(value, 0, obj + FieldOf(obj, name).Offset, value.Length);

    public static int Int(IntPtr obj, string name) => BitConverter.ToInt32(Get(obj, name));

    public static IntPtr Ref(IntPtr obj, string name) => *(IntPtr*)(obj + FieldOf(obj, name).Offset);

    public static void SetRef(IntPtr obj, string name, IntPtr value) => *(IntPtr*)(obj + FieldOf(obj, name).Offset) = value;

    public static IntPtr String(string text)
    {
        if (text == null)
            return IntPtr.Zero;
        var obj = (IntPtr)NativeMemory.AllocZeroed((nuint)(Header + 6 + 2 * text.Length));
        *(IntPtr*)obj = Mscorlib.String.Ptr;
        *(int*)(obj + Header) = text.Length;
        fixed (char* chars = text)
            Buffer.MemoryCopy(chars, (void*)(obj + Header + 4), 2 * text.Length, 2 * text.Length);
        return obj;
    }

    public static string Text(IntPtr str) => str == IntPtr.Zero ? null : new string((char*)(str + Header + 4), 0, *(int*)(str + Header));

    public static IntPtr NewArray(Klass element, long length)
    {
        var array = (IntPtr)NativeMemory.AllocZeroed((nuint)(ArrayData + length * element.ValueSize));
        *(IntPtr*)array = element.ArrayOf().Ptr;
        *(long*)(array + 24) = length;
        return array;
    }

    public static long Length(IntPtr array) => *(long*)(array + 24);

    public static IntPtr Element(IntPtr array, long index) => array + ArrayData + (nint)(index * ClassOf(array).Element.ValueSize);

    public static NativeException Raise(string ns, string name, string message)
    {
        var exception = New(Klass.Find("mscorlib.dll", ns, name));
        SetRef(exception, "_message", String(message));
        return new NativeException(exception);
    }

    /// <summary>Finds the most derived virtual method of that name and arity on the object's class.</summary>
    public static Method Virtual(IntPtr obj, string name, int paramCount) =>
        ClassOf(obj).FindMethod(m => m.IsVirtual && m.ShortName == name && m.ParamCount == paramCount);

    public static IntPtr Call(IntPtr obj, string name, params IntPtr[] args)
    {
        var method = Virtual(obj, name, args.Length)
            ?? throw Raise("System", "InvalidCastException", $"{ClassOf(obj)} has no method {name}");
        fixed (IntPtr* argv = args)
            return method.Body(method, obj, argv);
    }

    public static bool Bool(IntPtr boxed) => *(bool*)(boxed + Header);
}
