// Stand-in for the game's IL2CPP runtime (not the real one): the state-machine image under the
// names, namespaces and tokens that the proxies use, with native behaviour of the stand-in's own.
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using static GameAssembly.Memory;

namespace GameAssembly;

public static unsafe class FsmImage
{
    const string Image = "Animancer.FSM.dll", Ns = "Animancer.FSM", Dictionary = "<Dictionary>k__BackingField";
    const string Machine = "<StateMachine>k__BackingField", State = "<State>k__BackingField", Key = "<Key>k__BackingField";

    public static Klass DelegateState;

    static readonly string[] Files = ["DelegateState.cs", "IKeyedStateMachine.cs", "IOwnedState.cs", "IPrioritizable.cs",
        "ReverseComparer.cs", "StateExtensions.cs", "StateMachine1.cs", "StateMachine1InputBuffer.cs", "StateMachine2.cs",
        "StateMachine2InputBuffer.cs", "StateMachine2WithDefault.cs"];

    static readonly string[] Types = ["DelegateState", "IKeyedStateMachine`1", "IOwnedState`1", "IPrioritizable", "ReverseComparer`1",
        "StateExtensions", "StateMachine`1", "StateMachine`1/InputBuffer`1", "StateMachine`2", "StateMachine`2/InputBuffer",
        "StateMachine`2/WithDefault"];

    static IntPtr Bool(bool value) => Box("Boolean", value);

    static IntPtr Void(Action action)
    {
        action();
        return IntPtr.Zero;
    }

    static readonly MethodBody Abstract = (m, _, _) => throw Raise("System", "Exception", $"{m.Klass}.{m.Name} is abstract");

    internal static void Register()
    {
        var i32 = Mscorlib.Int32;
        var single = Klass.Find("mscorlib.dll", "System", "Single");
        var monoScripts = Klass.Define(Image, "", "UnitySourceGeneratedAssemblyMonoScriptTypes_v1", parent: _ => Mscorlib.Object)
            .Add(100663297, "Get", 0, (_, _, _) => MonoScriptData(), isStatic: true)
            .Add(100663298, ".ctor", 0, (_, _, _) => IntPtr.Zero).Done();
        Klass.Define(Image, "", "MonoScriptData", parent: _ => Mscorlib.ValueType, valueType: true, outer: monoScripts)
            .AddField("FilePathsData").AddField("TypesData").AddField("TotalTypes", _ => i32).AddField("TotalFiles", _ => i32)
            .AddField("IsEditorOnly", _ => Mscorlib.Boolean).Done();
        var details = Klass.Define(Image, "", "<PrivateImplementationDetails>", parent: _ => Mscorlib.Object);
        var size818 = Klass.Define(Image, "", "__StaticArrayInitTypeSize=818", parent: _ => Mscorlib.ValueType, valueType: true, valueSize: 818, outer: details).Done();
        var size849 = Klass.Define(Image, "", "__StaticArrayInitTypeSize=849", parent: _ => Mscorlib.ValueType, valueType: true, valueSize: 849, outer: details).Done();
        details.AddField("F6A47B722B696A6B68BA1DDF4527417D23793F5F1E759090E961D9B1DB3631A6", _ => size818, true)
            .AddField("FBD934243E896573FF890A1B785A6DF24E2FDD3276B875BABF65898D5F9584B5", _ => size849, true).Done();
        details.Initializer = k =>
        {
            Fill(k.Statics + k.Fields[0].Offset, k.Fields[0].Size, Files.Select(f => "Assets/Plugins/FSM/" + f));
            Fill(k.Statics + k.Fields[1].Offset, k.Fields[1].Size, Types.Select(t => Ns + "." + t));
        };

        DelegateState = Klass.Define(Image, Ns, "DelegateState", parent: _ => Mscorlib.Object)
            .AddField("canEnter").AddField("canExit").AddField("onEnter").AddField("onExit")
            .Add(100663299, "get_CanEnterState", 0, (_, self, _) => Bool(Ref(self, "canEnter") is var f && f == IntPtr.Zero || Memory.Bool(Call(f, "Invoke"))), isVirtual: true)
            .Add(100663300, "get_CanExitState", 0, (_, self, _) => Bool(Ref(self, "canExit") is var f && f == IntPtr.Zero || Memory.Bool(Call(f, "Invoke"))), isVirtual: true)
            .Add(100663301, "OnEnterState", 0, (_, self, _) => Ref(self, "onEnter") is var f && f != IntPtr.Zero ? Call(f, "Invoke") : IntPtr.Zero, isVirtual: true)
            .Add(100663302, "OnExitState", 0, (_, self, _) => Ref(self, "onExit") is var f && f != IntPtr.Zero ? Call(f, "Invoke") : IntPtr.Zero, isVirtual: true)
            .Add(100663303, ".ctor", 0, (_, _, _) => IntPtr.Zero).Done();
        Klass.Define(Image, Ns, "IOwnedState`1", 1).Add(100663308, "get_OwnerStateMachine", 0, Abstract, isVirtual: true);
        Klass.Define(Image, Ns, "IPrioritizable").Add(100663393, "get_Priority", 0, Abstract, isVirtual: true).Done();
        Klass.Define(Image, Ns, "IKeyedStateMachine`1", 1)
            .Add(100663464, "get_CurrentKey", 0, Abstract, isVirtual: true).Add(100663465, "get_PreviousKey", 0, Abstract, isVirtual: true)
            .Add(100663466, "get_NextKey", 0, Abstract, isVirtual: true).Add(100663467, "TrySetState", 1, Abstract, isVirtual: true)
            .Add(100663468, "TryResetState", 1, Abstract, isVirtual: true).Add(100663469, "ForceSetState", 1, Abstract, isVirtual: true);

        var comparer = Klass.Define(Image, Ns, "ReverseComparer`1", 1, _ => Mscorlib.Object).AddField("Instance", isStatic: true)
            .Add(100663394, ".ctor", 0, (_, _, _) => IntPtr.Zero)
            .Add(100663395, "Compare", 2, (m, _, a) => Box("Int32", Compare(m.Klass.Args[0], Arg(m.Klass.Args[0], a[1]), Arg(m.Klass.Args[0], a[0]))), isVirtual: true);
        comparer.Initializer = k => *(IntPtr*)(k.Statics + k.Fields[0].Offset) = New(k);

        var extensions = Klass.Define(Image, Ns, "StateExtensions", parent: _ => Mscorlib.Object).AddField("APIDocumentationURL", _ => Mscorlib.String, true)
            .Add(100663396, "GetPreviousState", 1, (_, _, a) => Ref(Owner(a[0]), "_PreviousState"), isStatic: true, arity: 1)
            .Add(100663397, "GetNextState", 1, (_, _, a) => Ref(Owner(a[0]), "_NextState"), isStatic: true, arity: 1)
            .Add(100663398, "IsCurrentState", 1, (_, _, a) => Bool(Current(Owner(a[0])) == a[0]), isStatic: true, arity: 1)
            .Add(100663399, "TryEnterState", 1, (_, _, a) => Bool(TrySet(Owner(a[0]), a[0], null)), isStatic: true, arity: 1)
            .Add(100663400, "TryReEnterState", 1, (_, _, a) => Bool(TryReset(Owner(a[0]), a[0], null)), isStatic: true, arity: 1)
            .Add(100663401, "ForceEnterState", 1, (_, _, a) => Void(() => Force(Owner(a[0]), a[0])), isStatic: true, arity: 1).Done();
        extensions.Initializer = k => *(IntPtr*)(k.Statics + k.Fields[0].Offset) = String("https://localhost/docs/fsm/api");

        var machine1 = Klass.Define(Image, Ns, "StateMachine`1", 1, _ => Mscorlib.Object)
            .AddField("_CurrentState").AddField("_PreviousState").AddField("_NextState")
            .Add(100663320, "InitializeAfterDeserialize", 0, (_, self, _) => Void(() => Initialize(self)), isVirtual: true);
        var buffer1 = Klass.Define(Image, Ns, "InputBuffer`1", 2, _ => Mscorlib.Object, outer: machine1)
            .AddField(Machine).AddField(State).AddField("<TimeOut>k__BackingField", _ => single)
            .Add(100663350, "TryEnterState", 0, (_, self, _) => Bool(TrySet(Ref(self, Machine), Ref(self, State), null)), isVirtual: true)
            .Add(100663351, "Clear", 0, (_, self, _) => Void(() => ClearBuffer(self)), isVirtual: true);

        Klass machine2 = null;
        machine2 = Klass.Define(Image, Ns, "StateMachine`2", 2, a => machine1.Close([a[1]]))
            .AddField(Dictionary).AddField("_CurrentKey", a => a[0]).AddField("_PreviousKey", a => a[0]).AddField("_NextKey", a => a[0])
            .Add(100663408, "get_Dictionary", 0, (_, self, _) => Ref(self, Dictionary))
            .Add(100663409, "set_Dictionary", 1, (_, self, a) => Void(() => SetRef(self, Dictionary, a[0])))
            .Add(100663410, "get_CurrentKey", 0, (m, self, _) => Result(K(m), Get(self, "_CurrentKey")), isVirtual: true)
            .Add(100663411, "get_PreviousKey", 0, (m, self, _) => Result(K(m), Get(self, "_PreviousKey")), isVirtual: true)
            .Add(100663412, "get_NextKey", 0, (m, self, _) => Result(K(m), Get(self, "_NextKey")), isVirtual: true)
            .Add(100663413, ".ctor", 0, (m, self, _) => Void(() => NewMachine(m, self, IntPtr.Zero)))
            .Add(100663414, ".ctor", 1, (m, self, a) => Void(() => NewMachine(m, self, a[0])))
            .Add(100663415, ".ctor", 2, (m, self, a) => Void(() => { NewMachine(m, self, IntPtr.Zero); ForceKey(self, Arg(K(m), a[0]), a[1]); }))
            .Add(100663416, ".ctor", 3, (m, self, a) => Void(() => { NewMachine(m, self, a[0]); ForceKey(self, Arg(K(m), a[1]), a[2]); }))
            .Add(100663417, "InitializeAfterDeserialize", 0, (_, self, _) => Void(() => InitializeKeyed(self)), isVirtual: true)
            .Add(100663418, "TrySetState", 2, (m, self, a) => Bool(TrySetKey(self, Arg(K(m), a[0]), a[1])))
            .Add(100663419, "TrySetState", 1, (m, self, a) => EnterByKey(m, self, Arg(K(m), a[0]), TrySetKey))
            .Add(100663420, "Animancer.FSM.IKeyedStateMachine<TKey>.TrySetState", 1, (m, self, a) => EnterByKey(m, self, Arg(K(m), a[0]), TrySetKey), isVirtual: true)
            .Add(100663421, "TryResetState", 2, (m, self, a) => Bool(TryResetKey(self, Arg(K(m), a[0]), a[1])))
            .Add(100663422, "TryResetState", 1, (m, self, a) => EnterByKey(m, self, Arg(K(m), a[0]), TryResetKey))
            .Add(100663423, "Animancer.FSM.IKeyedStateMachine<TKey>.TryResetState", 1, (m, self, a) => EnterByKey(m, self, Arg(K(m), a[0]), TryResetKey), isVirtual: true)
            .Add(100663424, "ForceSetState", 2, (m, self, a) => Void(() => ForceKey(self, Arg(K(m), a[0]), a[1])))
            .Add(100663425, "ForceSetState", 1, (m, self, a) => EnterByKey(m, self, Arg(K(m), a[0]), Forced))
            .Add(100663426, "Animancer.FSM.IKeyedStateMachine<TKey>.ForceSetState", 1, (m, self, a) => EnterByKey(m, self, Arg(K(m), a[0]), Forced), isVirtual: true)
            .Add(100663427, "get_Item", 1, (m, self, a) => Lookup(m, self, Arg(K(m), a[0])), isVirtual: true)
            .Add(100663428, "set_Item", 2, (m, self, a) => Void(() => SetItem(Ref(self, Dictionary), Arg(K(m), a[0]), Arg(S(m), a[1]))), isVirtual: true)
            .Add(100663429, "TryGetValue", 2, TryGetValue, isVirtual: true)
            .Add(100663430, "get_Keys", 0, (_, self, _) => Mscorlib.Collection(Ref(self, Dictionary), 1), isVirtual: true)
            .Add(100663431, "get_Values", 0, (_, self, _) => Mscorlib.Collection(Ref(self, Dictionary), 2), isVirtual: true)
            .Add(100663432, "get_Count", 0, (_, self, _) => Box("Int32", Mscorlib.Entries(Ref(self, Dictionary)).Count), isVirtual: true)
            .Add(100663433, "Add", 2, (m, self, a) => Void(() => Add(m, Ref(self, Dictionary), Arg(K(m), a[0]), Arg(S(m), a[1]))), isVirtual: true)
            .Add(100663434, "Add", 1, (m, self, a) => Void(() => { var (k, v) = Mscorlib.Unpair(m.Klass.Args, a[0]); Add(m, Ref(self, Dictionary), k, v); }), isVirtual: true)
            .Add(100663435, "Remove", 1, (m, self, a) => Bool(Remove(Ref(self, Dictionary), (Arg(K(m), a[0]), null))), isVirtual: true)
            .Add(100663436, "Remove", 1, (m, self, a) => Bool(Remove(Ref(self, Dictionary), Mscorlib.Unpair(m.Klass.Args, a[0]))), isVirtual: true)
            .Add(100663437, "Clear", 0, (_, self, _) => Void(Mscorlib.Entries(Ref(self, Dictionary)).Clear), isVirtual: true)
            .Add(100663438, "Contains", 1, (m, self, a) => Bool(Contains(Ref(self, Dictionary), Mscorlib.Unpair(m.Klass.Args, a[0]))), isVirtual: true)
            .Add(100663439, "ContainsKey", 1, (m, self, a) => Bool(Mscorlib.IndexOf(Ref(self, Dictionary), Arg(K(m), a[0])) >= 0), isVirtual: true)
            .Add(100663440, "GetEnumerator", 0, (_, self, _) => Mscorlib.Enumerator(Ref(self, Dictionary), 0), isVirtual: true)
            .Add(100663441, "System.Collections.IEnumerable.GetEnumerator", 0, (_, self, _) => Mscorlib.Enumerator(Ref(self, Dictionary), 0), isVirtual: true)
            .Add(100663442, "CopyTo", 2, CopyTo, isVirtual: true)
            .Add(100663443, "System.Collections.Generic.ICollection<KeyValuePair<TKey,TState>>.get_IsReadOnly", 0, (_, _, _) => Bool(false), isVirtual: true)
            .Add(100663444, "GetState", 1, (m, self, a) => StateOf(self, Arg(K(m), a[0])))
            .Add(100663445, "AddRange", 2, AddRange)
            .Add(100663446, "SetFakeKey", 1, (m, self, a) => Void(() => Set(self, "_CurrentKey", Arg(K(m), a[0]))))
            .Add(100663447, "ToString", 0, (m, self, _) => String($"{ClassOf(self)}: {Describe(K(m), Get(self, "_CurrentKey"))} -> {Describe(S(m), Get(self, "_CurrentState"))}"), isVirtual: true);

        Klass.Define(Image, Ns, "InputBuffer", 2, a => buffer1.Close([a[1], machine2.Close(a)]), outer: machine2).AddField(Key, a => a[0])
            .Add(100663448, "get_Key", 0, (m, self, _) => Result(K(m), Get(self, Key)))
            .Add(100663449, "set_Key", 1, (m, self, a) => Void(() => Set(self, Key, Arg(K(m), a[0]))))
            .Add(100663450, ".ctor", 0, (_, _, _) => IntPtr.Zero)
            .Add(100663451, ".ctor", 1, (_, self, a) => Void(() => SetRef(self, Machine, a[0])))
            .Add(100663452, "Buffer", 2, (m, self, a) => Bool(StateOf(Ref(self, Machine), Arg(K(m), a[0])) is var s && s != IntPtr.Zero && BufferState(m, self, a[0], s, a[1])))
            .Add(100663453, "Buffer", 3, (m, self, a) => Void(() => BufferState(m, self, a[0], a[1], a[2])))
            .Add(100663454, "TryEnterState", 0, (_, self, _) => Bool(TrySetKey(Ref(self, Machine), Get(self, Key), Ref(self, State))), isVirtual: true)
            .Add(100663455, "Clear", 0, (_, self, _) => Void(() => { ClearBuffer(self); Set(self, Key, new byte[Get(self, Key).Length]); }), isVirtual: true);

        Klass.Define(Image, Ns, "WithDefault", 2, a => machine2.Close(a), outer: machine2)
            .AddField("_DefaultKey", a => a[0]).AddField("ForceSetDefaultState")
            .Add(100663456, "get_DefaultKey", 0, (m, self, _) => Result(K(m), Get(self, "_DefaultKey")))
            .Add(100663457, "set_DefaultKey", 1, (m, self, a) => Void(() => Set(self, "_DefaultKey", Arg(K(m), a[0]))))
            .Add(100663458, ".ctor", 0, (m, self, _) => Void(() => NewWithDefault(m, self)))
            .Add(100663459, ".ctor", 1, (m, self, a) => Void(() =>
            {
                NewWithDefault(m, self);
                Set(self, "_DefaultKey", Arg(K(m), a[0]));
                ForceKey(self, Arg(K(m), a[0]), StateOf(self, Arg(K(m), a[0])));
            }))
            .Add(100663460, "InitializeAfterDeserialize", 0, (m, self, _) => Void(() =>
            {
                InitializeKeyed(self);
                if (Current(self) == IntPtr.Zero)
                    EnterByKey(m, self, Get(self, "_DefaultKey"), Forced);
            }), isVirtual: true)
            .Add(100663461, "TrySetDefaultState", 0, (m, self, _) => EnterByKey(m, self, Get(self, "_DefaultKey"), TrySetKey))
            .Add(100663462, "TryResetDefaultState", 0, (m, self, _) => EnterByKey(m, self, Get(self, "_DefaultKey"), TryResetKey))
            .Add(100663463, "<.ctor>b__5_0", 0, (m, self, _) => Void(() => EnterByKey(m, self, Get(self, "_DefaultKey"), Forced)));
    }

    static Klass K(Method m) => m.Klass.Args[0];

    static Klass S(Method m) => m.Klass.Args[1];

    static void Fill(IntPtr block, int size, System.Collections.Generic.IEnumerable<string> entries)
    {
        var bytes = entries.SelectMany(e => BitConverter.GetBytes(Encoding.UTF8.GetByteCount(e)).Concat(Encoding.UTF8.GetBytes(e))).ToArray();
        Marshal.Copy(bytes, 0, block, Math.Min(bytes.Length, size));
    }

    static IntPtr MonoScriptData()
    {
        var details = Klass.Find(Image, "", "<PrivateImplementationDetails>");
        details.Initialize();
        var data = New(Klass.Find(Image, "", "UnitySourceGeneratedAssemblyMonoScriptTypes_v1").Nested["MonoScriptData"]);
        for (int i = 0; i < 2; i++)
        {
            var array = NewArray(Klass.Find("mscorlib.dll", "System", "Byte"), details.Fields[i].Size);
            Buffer.MemoryCopy((void*)(details.Statics + details.Fields[i].Offset), (void*)(array + ArrayData), details.Fields[i].Size, details.Fields[i].Size);
            SetRef(data, i == 0 ? "FilePathsData" : "TypesData", array);
        }
        Set(data, "TotalFiles", BitConverter.GetBytes(Files.Length));
        Set(data, "TotalTypes", BitConverter.GetBytes(Types.Length));
        return data;
    }

    /// <summary>
    /// This stub orders only Int32, Single, Boolean, Byte and String values and raises
    /// ArgumentException for any other type argument, unlike the Comparer&lt;T&gt;.Default that the
    /// library's ReverseComparer uses, which also orders any other type implementing
    /// IComparable&lt;T&gt; or IComparable, such as Int64 or Double.
    /// </summary>
    static int Compare(Klass type, byte[] x, byte[] y) => type.Name switch
    {
        "Int32" => BitConverter.ToInt32(x).CompareTo(BitConverter.ToInt32(y)),
        "Single" => BitConverter.ToSingle(x).CompareTo(BitConverter.ToSingle(y)),
        "Boolean" or "Byte" => x[0].CompareTo(y[0]),
        "String" => string.Compare(Text(Pointer(x)), Text(Pointer(y)), StringComparison.CurrentCulture),
        _ => throw Raise("System", "ArgumentException", $"{type} does not implement IComparable"),
    };

    static string Describe(Klass type, byte[] value) => type.Name switch
    {
        "Int32" => BitConverter.ToInt32(value).ToString(),
        "Single" => BitConverter.ToSingle(value).ToString(),
        "Boolean" => (value[0] != 0).ToString(),
        "Byte" => value[0].ToString(),
        "String" => Text(Pointer(value)),
        _ => Pointer(value) == IntPtr.Zero ? "null" : ClassOf(Pointer(value)).ToString(),
    };

    static IntPtr Owner(IntPtr state) => Call(state, "get_OwnerStateMachine");

    static IntPtr Current(IntPtr machine) => Ref(machine, "_CurrentState");

    static bool Allows(IntPtr state, string name) => state == IntPtr.Zero || Memory.Bool(Call(state, name));

    static bool TrySet(IntPtr machine, IntPtr state, Action force) => Current(machine) == state || TryReset(machine, state, force);

    static bool TryReset(IntPtr machine, IntPtr state, Action force)
    {
        if (!Allows(Current(machine), "get_CanExitState") || !Allows(state, "get_CanEnterState"))
            return false;
        (force ?? (() => Force(machine, state)))();
        return true;
    }

    static void Force(IntPtr machine, IntPtr state, Action swap = null)
    {
        SetRef(machine, "_NextState", state);
        var current = Current(machine);
        if (current != IntPtr.Zero)
            Call(current, "OnExitState");
        SetRef(machine, "_PreviousState", current);
        SetRef(machine, "_CurrentState", state);
        swap?.Invoke();
        if (state != IntPtr.Zero)
            Call(state, "OnEnterState");
        SetRef(machine, "_NextState", IntPtr.Zero);
    }

    static void Initialize(IntPtr machine)
    {
        if (Current(machine) != IntPtr.Zero)
            Call(Current(machine), "OnEnterState");
    }

    static void ClearBuffer(IntPtr buffer)
    {
        SetRef(buffer, State, IntPtr.Zero);
        Set(buffer, "<TimeOut>k__BackingField", new byte[4]);
    }

    static void NewMachine(Method m, IntPtr self, IntPtr dictionary) =>
        SetRef(self, Dictionary, dictionary != IntPtr.Zero ? dictionary : Mscorlib.NewDictionary(K(m), S(m)));

    static void NewWithDefault(Method m, IntPtr self)
    {
        NewMachine(m, self, IntPtr.Zero);
        SetRef(self, "ForceSetDefaultState", Mscorlib.NewAction(self, m.Klass.Methods.Find(x => x.Name == "<.ctor>b__5_0")));
    }

    static void InitializeKeyed(IntPtr self)
    {
        if (StateOf(self, Get(self, "_CurrentKey")) is var state && state != IntPtr.Zero)
            SetRef(self, "_CurrentState", state);
        Initialize(self);
    }

    static void ForceKey(IntPtr machine, byte[] key, IntPtr state)
    {
        Set(machine, "_NextKey", key);
        Force(machine, state, () =>
        {
            Set(machine, "_PreviousKey", Get(machine, "_CurrentKey"));
            Set(machine, "_CurrentKey", key);
        });
        Set(machine, "_NextKey", new byte[key.Length]);
    }

    static bool TrySetKey(IntPtr machine, byte[] key, IntPtr state) => TrySet(machine, state, () => ForceKey(machine, key, state));

    static bool TryResetKey(IntPtr machine, byte[] key, IntPtr state) => TryReset(machine, state, () => ForceKey(machine, key, state));

    static bool Forced(IntPtr machine, byte[] key, IntPtr state)
    {
        ForceKey(machine, key, state);
        return true;
    }

    /// <summary>Looks the key's state up and tries to enter it; the state entered, or null when refused.</summary>
    static IntPtr EnterByKey(Method m, IntPtr self, byte[] key, Func<IntPtr, byte[], IntPtr, bool> enter) =>
        Lookup(m, self, key) is var state && enter(self, key, state) ? state : IntPtr.Zero;

    /// <summary>The state of that key; an unknown key raises a native KeyNotFoundException.</summary>
    static IntPtr Lookup(Method m, IntPtr self, byte[] key) => Pointer(Mscorlib.ValueOf(Ref(self, Dictionary), key)
        ?? throw Raise("System.Collections.Generic", "KeyNotFoundException", $"The given key '{Describe(K(m), key)}' was not present in the dictionary."));

    static IntPtr StateOf(IntPtr self, byte[] key) => Mscorlib.ValueOf(Ref(self, Dictionary), key) is { } value ? Pointer(value) : IntPtr.Zero;

    static void Add(Method m, IntPtr dictionary, byte[] key, byte[] value)
    {
        if (Mscorlib.IndexOf(dictionary, key) >= 0)
            throw Raise("System", "ArgumentException", $"An item with the same key has already been added. Key: {Describe(K(m), key)}");
        Mscorlib.Entries(dictionary).Add((key, value));
    }

    static void SetItem(IntPtr dictionary, byte[] key, byte[] value)
    {
        int index = Mscorlib.IndexOf(dictionary, key);
        if (index < 0)
            Mscorlib.Entries(dictionary).Add((key, value));
        else
            Mscorlib.Entries(dictionary)[index] = (key, value);
    }

    static bool Contains(IntPtr dictionary, (byte[] Key, byte[] Value) pair) => Mscorlib.ValueOf(dictionary, pair.Key)?.SequenceEqual(pair.Value) == true;

    static bool Remove(IntPtr dictionary, (byte[] Key, byte[] Value) pair)
    {
        if (pair.Value != null && !Contains(dictionary, pair))
            return false;
        int index = Mscorlib.IndexOf(dictionary, pair.Key);
        if (index >= 0)
            Mscorlib.Entries(dictionary).RemoveAt(index);
        return index >= 0;
    }

    static IntPtr TryGetValue(Method m, IntPtr self, IntPtr* a)
    {
        var value = Mscorlib.ValueOf(Ref(self, Dictionary), Arg(K(m), a[0]));
        Marshal.Copy(value ?? new byte[IntPtr.Size], 0, a[1], IntPtr.Size);
        return Bool(value != null);
    }

    static IntPtr CopyTo(Method m, IntPtr self, IntPtr* a)
    {
        var entries = Mscorlib.Entries(Ref(self, Dictionary));
        int index = *(int*)a[1];
        if (index < 0 || index + entries.Count > Length(a[0]))
            throw Raise("System", "ArgumentException", "The destination array is too small.");
        for (int i = 0; i < entries.Count; i++)
        {
            var pair = Mscorlib.Pair(m.Klass.Args, entries[i].Key, entries[i].Value);
            Marshal.Copy(pair, 0, Element(a[0], index + i), pair.Length);
        }
        return IntPtr.Zero;
    }

    static IntPtr AddRange(Method m, IntPtr self, IntPtr* a)
    {
        if (Length(a[0]) != Length(a[1]))
            throw Raise("System", "ArgumentException", "The keys and states arrays must have the same length.");
        for (int i = 0; i < Length(a[0]); i++)
            Add(m, Ref(self, Dictionary), Read(Element(a[0], i), K(m).ValueSize), Read(Element(a[1], i), S(m).ValueSize));
        return IntPtr.Zero;
    }

    static bool BufferState(Method m, IntPtr self, IntPtr key, IntPtr state, IntPtr timeOut)
    {
        Set(self, Key, Arg(K(m), key));
        SetRef(self, State, state);
        Set(self, "<TimeOut>k__BackingField", Read(timeOut, 4));
        if (Memory.Bool(Call(self, "TryEnterState")))
            Call(self, "Clear");
        return true;
    }
}
