/*
 * Checks the interface wrappers, the reverse comparer, the documentation-URL static and the state
 * extension methods against native objects. GameState allocates a native CharacterState and writes
 * its owner and priority straight into their fields. This gives the owner and priority wrappers,
 * and the extensions, a real owning machine to act on.
 */
using System;
using System.Collections.Generic;
using Animancer.FSM;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
using Xunit;
using static States;

public unsafe class InterfaceTests
{
    private readonly List<string> log = [];

    /// <summary>A state of the game's own class, made the way the game would make it.</summary>
    private static DelegateState GameState(Il2CppObjectBase owner, float priority)
    {
        // The fields are set at their native offsets on the freshly allocated object. The pointer
        // stored at _Owner is the machine that OwnerStateMachine later returns.
        var klass = IL2CPP.GetIl2CppClass("Assembly-CSharp.dll", "", "CharacterState");
        var state = IL2CPP.il2cpp_object_new(klass);
        *(IntPtr*)(state + (int)IL2CPP.il2cpp_field_get_offset(IL2CPP.GetIl2CppField(klass, "_Owner"))) = owner.Pointer;
        *(float*)(state + (int)IL2CPP.il2cpp_field_get_offset(IL2CPP.GetIl2CppField(klass, "_Priority"))) = priority;
        return new DelegateState(state);
    }

    [Fact]
    public void KeyedInterfaceReachesTheMachine()
    {
        var (a, b) = (Logged(log, "a"), Logged(log, "b"));
        var machine = new StateMachine<int, DelegateState>();
        machine.Add(1, a);
        machine.Add(2, b);
        var keyed = new IKeyedStateMachine<int>(machine.Pointer);
        // Reading NextKey through the interface inside b's enter callback shows the key being
        // moved to. Once the move is done it reads 0 again.
        b.onEnter = new Action(() => log.Add($"enter b, next {keyed.NextKey}"));

        Assert.Equal(a.Pointer, keyed.TrySetState(1).Pointer);
        Assert.Equal(b.Pointer, keyed.TryResetState(2).Pointer);
        Assert.Equal(a.Pointer, keyed.ForceSetState(1).Pointer);
        Assert.Equal((1, 2, 0), (keyed.CurrentKey, keyed.PreviousKey, keyed.NextKey));
        Assert.Equal(["enter a", "exit a", "enter b, next 2", "exit b", "enter a"], log);
    }

    [Fact]
    public void GameStateKnowsItsOwnerAndPriority()
    {
        var machine = new StateMachine<int, DelegateState>();
        var state = GameState(machine, 2.5f);

        Assert.Equal(machine.Pointer, new IOwnedState<DelegateState>(state.Pointer).OwnerStateMachine.Pointer);
        Assert.Equal(2.5f, new IPrioritizable(state.Pointer).Priority);
    }

    [Fact]
    public void ReverseComparerReversesTheDefaultOrder()
    {
        Assert.True(ReverseComparer<int>.Instance.Compare(1, 2) > 0);
        var comparer = new ReverseComparer<int>();
        Assert.True(comparer.Compare(2, 1) < 0);
        Assert.Equal(0, comparer.Compare(3, 3));
        // Instance is settable, and the new comparer is read back, matched by pointer, from the
        // native static.
        ReverseComparer<int>.Instance = comparer;
        Assert.Equal(comparer.Pointer, ReverseComparer<int>.Instance.Pointer);
    }

    [Fact]
    public void DocumentationUrlLivesInTheNativeStaticField()
    {
        Assert.StartsWith("https://", StateExtensions.APIDocumentationURL);
        StateExtensions.APIDocumentationURL = "https://localhost/fsm";
        Assert.Equal("https://localhost/fsm", StateExtensions.APIDocumentationURL);
    }

    [Fact]
    public void ExtensionsActOnTheStatesOwner()
    {
        var machine = new StateMachine<int, DelegateState>();
        // Both states name this machine as their owner, so the extension calls below change its
        // state although neither state is ever added to it.
        var (first, second) = (GameState(machine, 0), GameState(machine, 1));
        first.onExit = new Action(() => log.Add("exit first"));
        second.onEnter = new Action(() => log.Add($"enter second, next is second: {second.GetNextState()?.Pointer == second.Pointer}"));

        // first has no enter callback, so entering it logs nothing.
        Assert.True(first.TryEnterState());
        Assert.True(first.IsCurrentState());
        Assert.False(second.IsCurrentState());
        Assert.True(second.TryEnterState());
        Assert.Equal(first.Pointer, second.GetPreviousState().Pointer);
        // Re-entering second logs its enter again, and nothing comes before it because second has
        // no exit callback.
        Assert.True(second.TryReEnterState());
        first.canEnter = new Func<bool>(() => false);
        Assert.False(first.TryEnterState());
        // Forcing ignores the canEnter refusal. Leaving second logs nothing because it has no exit
        // callback.
        first.ForceEnterState();
        Assert.True(first.IsCurrentState());
        // Outside a transition the next state is null.
        Assert.Null(first.GetNextState());
        Assert.Equal(["exit first", "enter second, next is second: True", "enter second, next is second: True"], log);
    }

    [Fact]
    public void AProxyWithNoObjectThrowsBeforeAnyNativeCall()
    {
        const string noObject = "The wrapper holds no native object.";
        // A zero pointer fails on the first member read with a NullReferenceException carrying
        // this message.
        Assert.Equal(noObject, Assert.Throws<NullReferenceException>(() => new IKeyedStateMachine<int>(IntPtr.Zero).CurrentKey).Message);
        Assert.Equal(noObject, Assert.Throws<NullReferenceException>(() => new IPrioritizable(IntPtr.Zero).Priority).Message);
        Assert.Equal(noObject, Assert.Throws<NullReferenceException>(() => new IOwnedState<DelegateState>(IntPtr.Zero).OwnerStateMachine).Message);
    }
}
