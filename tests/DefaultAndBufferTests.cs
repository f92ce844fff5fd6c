/*
 * Drives the default-state machine and the input buffer through native calls. The states used
 * write to a log, so each log assertion checks the exact order of enter and exit callbacks.
 */
using System;
using System.Collections.Generic;
using Animancer.FSM;
using Xunit;
using static States;

public class DefaultAndBufferTests
{
    private readonly List<string> log = [];

    [Fact]
    public void FallsBackToTheDefaultState()
    {
        var (a, b) = (Logged(log, "a"), Logged(log, "b"));
        Assert.NotNull(new StateMachine<int, DelegateState>.WithDefault().ForceSetDefaultState);
        var machine = new StateMachine<int, DelegateState>.WithDefault(5);
        // Giving key 5 to the constructor sets the current key as well, yet nothing is entered,
        // since no state is mapped to 5.
        Assert.Equal((5, 5, 5), (machine.DefaultKey, machine._DefaultKey, machine.CurrentKey));
        machine.Add(1, a);
        machine.Add(2, b);
        machine.DefaultKey = 1;
        // With current key 5 unmapped, re-initializing moves to default key 1 and enters a, with
        // no exit first.
        machine.InitializeAfterDeserialize();
        Assert.Equal(1, machine.CurrentKey);
        Assert.Equal(["enter a"], log);

        machine.DefaultKey = 2;
        Assert.Equal(2, machine._DefaultKey);
        Assert.Equal(b.Pointer, machine.TrySetDefaultState().Pointer);
        Assert.Equal(b.Pointer, machine.TryResetDefaultState().Pointer);
        b.canExit = new Func<bool>(() => false);
        // b now refuses to exit, so this reset returns null. The later attempt to set default key
        // 1 also returns null and logs nothing.
        Assert.Null(machine.TryResetDefaultState());
        machine.DefaultKey = 1;
        Assert.Null(machine.TrySetDefaultState());

        machine.ForceSetDefaultState.Invoke();
        Assert.Equal(1, machine.CurrentKey);
        machine.DefaultKey = 2;
        machine.__ctor_b__5_0();
        Assert.Equal(2, machine.CurrentKey);
        // Current and default keys are both 2 here. Re-initializing logs only enter b, with no
        // exit b before it, which is why the log ends with two enters.
        machine.InitializeAfterDeserialize();
        Assert.Equal(["enter a", "exit a", "enter b", "exit b", "enter b", "exit b", "enter a", "exit a", "enter b", "enter b"], log);
    }

    [Fact]
    public void HoldsARequestUntilTheMachineAcceptsIt()
    {
        var (a, b) = (Logged(log, "a"), Logged(log, "b"));
        var machine = new StateMachine<int, DelegateState>();
        machine.Add(1, a);
        machine.Add(2, b);
        bool aMayExit = true;
        a.canExit = new Func<bool>(() => aMayExit);
        var buffer = new StateMachine<int, DelegateState>.InputBuffer(machine);

        // The machine is in no state yet, so the request goes through at once and nothing is held:
        // Key stays 0.
        Assert.True(buffer.Buffer(1, 0.5f));
        Assert.Equal((1, 0), (machine.CurrentKey, buffer.Key));
        aMayExit = false;
        Assert.True(buffer.Buffer(2, 0.5f));
        Assert.Equal((1, 2, 2), (machine.CurrentKey, buffer.Key, buffer._Key_k__BackingField));
        Assert.False(buffer.TryEnterState());
        aMayExit = true;
        Assert.True(buffer.TryEnterState());
        Assert.Equal(2, machine.CurrentKey);

        buffer.Buffer(1, a, 1f);
        Assert.Equal((1, 0), (machine.CurrentKey, buffer.Key));
        buffer.Key = 2;
        Assert.Equal(2, buffer._Key_k__BackingField);
        buffer.Clear();
        Assert.Equal(0, buffer.Key);
        // Key 9 has no state, so Buffer returns false instead of throwing.
        Assert.False(buffer.Buffer(9, 1f));
        Assert.Equal(0, new StateMachine<int, DelegateState>.InputBuffer().Key);
        Assert.Equal(["enter a", "exit a", "enter b", "exit b", "enter a"], log);
    }
}
