/*
 * Checks that a DelegateState answers its enter and exit questions and runs its callbacks through
 * the delegates assigned to it. It also checks that an exception thrown inside a callback comes
 * back out of the native call.
 */
using System;
using System.Collections.Generic;
using Animancer.FSM;
using Il2CppInterop.Runtime;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class DelegateStateTests
{
    [Fact]
    public void AnswersAndRunsThroughItsCallbacks()
    {
        var state = new DelegateState();
        // With no delegates assigned, both checks answer true and both callbacks do nothing.
        Assert.True(state.CanEnterState);
        Assert.True(state.CanExitState);
        state.OnEnterState();
        state.OnExitState();

        var log = new List<string>();
        Il2CppSystem.Func<bool> canEnter = new Func<bool>(() => false);
        state.canEnter = canEnter;
        state.canExit = new Func<bool>(() => true);
        state.onEnter = new Action(() => log.Add("enter"));
        state.onExit = new Action(() => log.Add("exit"));

        Assert.Equal(canEnter.Pointer, state.canEnter.Pointer);
        Assert.NotNull(state.canExit);
        Assert.NotNull(state.onEnter);
        Assert.NotNull(state.onExit);
        Assert.False(state.CanEnterState);
        Assert.True(state.CanExitState);
        state.OnEnterState();
        state.OnExitState();
        Assert.Equal(["enter", "exit"], log);
    }

    [Fact]
    public void ExceptionInACallbackReachesTheCaller()
    {
        var state = new DelegateState { onEnter = new Action(() => throw new InvalidOperationException("refused")) };

        var exception = Assert.Throws<Il2CppException>(state.OnEnterState);
        Assert.Contains("refused", exception.Message);
    }
}
