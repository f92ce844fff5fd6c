// Stand-in for the game's IL2CPP runtime (not the real one): the game's own Assembly-CSharp.dll,
// with a state class that knows its owner machine and its priority.
using System;
using static GameAssembly.Memory;

namespace GameAssembly;

public static unsafe class GameImage
{
    internal static void Register() =>
        Klass.Define("Assembly-CSharp.dll", "", "CharacterState", parent: _ => FsmImage.DelegateState)
            .AddField("_Owner").AddField("_Priority", _ => Klass.Find("mscorlib.dll", "System", "Single"))
            .Add(100663297, "get_OwnerStateMachine", 0, (_, self, _) => Ref(self, "_Owner"), isVirtual: true)
            .Add(100663298, "get_Priority", 0, (_, self, _) => Box("Single", BitConverter.ToSingle(Get(self, "_Priority"))), isVirtual: true)
            .Done();
}
