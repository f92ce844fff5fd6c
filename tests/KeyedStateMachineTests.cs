/*
 * Exercises the keyed state machine both as a state machine and as a dictionary. The tests cover
 * sharing its dictionary, moving by key under canEnter and canExit refusals, enumerating, copying
 * and removing pairs, native exceptions for bad keys, and string keys. Delegate states log their
 * entries and exits, so each final log pins down the exact callback order.
 */
using System;
using System.Collections.Generic;
using Animancer.FSM;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using Xunit;
using static States;
using Pair = Il2CppSystem.Collections.Generic.KeyValuePair<int, Animancer.FSM.DelegateState>;

public class KeyedStateMachineTests
{
    private readonly List<string> log = [];

    [Fact]
    public void BuildsAndFillsAMachine()
    {
        var (a, b, c) = (Logged(log, "a"), Logged(log, "b"), Logged(log, "c"));
        Assert.Equal(0, new StateMachine<int, DelegateState>().Count);

        // The key-and-state constructor enters a but does not add it. That is why Add(1, a) next
        // does not throw the duplicate-key error, and why Count ends at 5.
        var machine = new StateMachine<int, DelegateState>(1, a);
        Assert.Equal(1, machine.CurrentKey);
        Assert.Equal(["enter a"], log);
        machine.Add(1, a);
        machine.Add(new Pair(2, b));
        machine[3] = c;
        // AddRange pairs the arrays by index: 4 maps to a and 5 maps to b.
        machine.AddRange(new Il2CppStructArray<int>([4, 5]), new Il2CppReferenceArray<DelegateState>([a, b]));
        Assert.Equal(5, machine.Count);
        Assert.Equal(c.Pointer, machine[3].Pointer);
        Assert.Equal(b.Pointer, machine[5].Pointer);

        var shared = new StateMachine<int, DelegateState>(machine.Dictionary);
        Assert.Equal(5, shared.Count);
        // This constructor reuses the given dictionary rather than copying it, as the pointer
        // check shows, and it enters b without exiting anything.
        var sharedAndEntered = new StateMachine<int, DelegateState>(machine.Dictionary, 2, b);
        Assert.Equal(2, sharedAndEntered.CurrentKey);
        Assert.Equal(machine.Dictionary.Pointer, sharedAndEntered.Dictionary.Pointer);
        Assert.Equal(["enter a", "enter b"], log);
    }

    [Fact]
    public void ChangesStateByKey()
    {
        var (a, b, c) = (Logged(log, "a"), Logged(log, "b"), Logged(log, "c"));
        var machine = new StateMachine<int, DelegateState>();
        machine.AddRange(new Il2CppStructArray<int>([1, 2, 3]), new Il2CppReferenceArray<DelegateState>([a, b, c]));
        b.onEnter = new Action(() => log.Add($"enter b, next {machine.NextKey}"));
        bool aMayExit = true, cMayEnter = true;
        a.canExit = new Func<bool>(() => aMayExit);
        c.canEnter = new Func<bool>(() => cMayEnter);

        Assert.True(machine.TrySetState(1, a));
        Assert.Equal(b.Pointer, machine.TrySetState(2).Pointer);
        // After the move NextKey is back to 0; it reads 2 only during b's enter callback.
        Assert.Equal((1, 2, 0), (machine.PreviousKey, machine._CurrentKey, machine.NextKey));
        Assert.True(machine.TryResetState(1, a));
        // Resetting to the current key still exits and re-enters a.
        Assert.Equal(a.Pointer, machine.TryResetState(1).Pointer);

        aMayExit = false;
        // Asking for the state that is already current succeeds with no transition, even though a
        // refuses to exit.
        Assert.True(machine.TrySetState(1, a));
        Assert.False(machine.TrySetState(2, b));
        Assert.Null(machine.TrySetState(3));
        Assert.Null(machine.TryResetState(3));
        Assert.Equal(1, machine.CurrentKey);

        // Forcing skips a's canExit refusal and logs exit a, then enter c.
        machine.ForceSetState(3, c);
        Assert.Equal((3, 1), (machine.CurrentKey, machine.PreviousKey));
        cMayEnter = false;
        aMayExit = true;
        // The reset fails once c refuses to enter, even though c is already current.
        Assert.False(machine.TryResetState(3, c));
        Assert.Equal(a.Pointer, machine.ForceSetState(1).Pointer);
        Assert.Null(machine.TrySetState(3));

        // SetFakeKey only rewrites the current key: no callback runs.
        machine.SetFakeKey(2);
        Assert.Equal((2, 2), (machine.CurrentKey, machine._CurrentKey));
        Assert.Equal("enter a", log[^1]);
        // Re-initializing enters b, the state under the current key, without exiting a. NextKey
        // reads 0 inside this entry.
        machine.InitializeAfterDeserialize();
        Assert.Equal(["enter a", "exit a", "enter b, next 2", "exit b", "enter a", "exit a", "enter a", "exit a", "enter c",
            "exit c", "enter a", "enter b, next 0"], log);
    }

    [Fact]
    public void WorksAsADictionary()
    {
        var (a, b) = (Logged(log, "a"), Logged(log, "b"));
        var machine = new StateMachine<int, DelegateState>();
        machine.Add(1, a);
        machine.Add(2, b);
        machine.TrySetState(1);

        var keys = machine.Keys.GetEnumerator();
        Assert.True(keys.MoveNext());
        Assert.Equal(1, keys.Current);
        var values = machine.Values.GetEnumerator();
        values.MoveNext();
        values.MoveNext();
        Assert.Equal(b.Pointer, values.Current.Pointer);
        Assert.False(values.MoveNext());
        Assert.Equal((2, 2), (machine.Keys.Count, machine.Values.Count));
        var pairs = machine.GetEnumerator();
        pairs.MoveNext();
        Assert.Equal((1, a.Pointer), (pairs.Current.Key, pairs.Current.Value.Pointer));
        // The untyped enumerator yields a plain native object; wrapping its pointer as a pair
        // reads the key back.
        var untyped = machine.System_Collections_IEnumerable_GetEnumerator();
        untyped.MoveNext();
        Assert.Equal(1, new Pair(untyped.Current.Pointer).Key);

        // Contains matches the value as well as the key, so (1, b) is not found.
        Assert.True(machine.Contains(new Pair(1, a)));
        Assert.False(machine.Contains(new Pair(1, b)));
        Assert.True(machine.ContainsKey(2));
        Assert.False(machine.ContainsKey(9));
        Assert.True(machine.TryGetValue(2, out var found));
        Assert.Equal(b.Pointer, found.Pointer);
        Assert.False(machine.TryGetValue(9, out found));
        // A failed lookup leaves found null. GetState also returns null for a missing key, whereas
        // the indexer throws.
        Assert.Null(found);
        Assert.Equal(a.Pointer, machine.GetState(1).Pointer);
        Assert.Null(machine.GetState(9));

        var array = new Il2CppReferenceArray<Pair>(3L);
        // Copying from index 1 puts the two pairs into slots 1 and 2 of the 3-slot array.
        machine.CopyTo(array, 1);
        Assert.Equal((1, 2, b.Pointer), (array[1].Key, array[2].Key, array[2].Value.Pointer));
        Assert.False(machine.IsReadOnly);
        Assert.Contains("1 -> ", machine.ToString());
        Assert.Contains("DelegateState", machine.ToString());
        Assert.Equal(machine.Dictionary.Pointer, machine._Dictionary_k__BackingField.Pointer);

        // Removing a pair needs both the key and the value to match, so (2, a) leaves key 2 in
        // place.
        Assert.False(machine.Remove(new Pair(2, a)));
        Assert.True(machine.Remove(new Pair(2, b)));
        Assert.True(machine.Remove(1));
        Assert.False(machine.Remove(1));
        Assert.Equal(0, machine.Count);

        var other = new StateMachine<int, DelegateState>(7, a);
        other[7] = a;
        // Assigning Dictionary swaps in other's dictionary. It holds key 7 only because of the
        // indexer set above.
        machine.Dictionary = other.Dictionary;
        Assert.Equal(a.Pointer, machine[7].Pointer);
        machine._Dictionary_k__BackingField = new StateMachine<int, DelegateState>().Dictionary;
        Assert.Equal(0, machine.Count);
        other.Clear();
        Assert.Equal(0, other.Count);
    }

    [Fact]
    public void BadKeysAndRangesRaiseNativeExceptions()
    {
        var a = Logged(log, "a");
        var machine = new StateMachine<int, DelegateState>();
        machine.Add(1, a);

        // Native exceptions come back as Il2CppException, whose message names the native exception
        // type.
        Assert.Contains("KeyNotFoundException", Assert.Throws<Il2CppException>(() => machine.TrySetState(9)).Message);
        Assert.Contains("KeyNotFoundException", Assert.Throws<Il2CppException>(() => machine[9]).Message);
        Assert.Contains("ArgumentException", Assert.Throws<Il2CppException>(() => machine.Add(1, a)).Message);
        Assert.Contains("ArgumentException", Assert.Throws<Il2CppException>(() =>
            machine.AddRange(new Il2CppStructArray<int>([2, 3]), new Il2CppReferenceArray<DelegateState>([a]))).Message);
        // Neither failing call changed the machine: the mismatched AddRange added neither key 2
        // nor key 3.
        Assert.Equal(1, machine.Count);
    }

    [Fact]
    public void TakesStringKeysByTheirText()
    {
        var (a, b, c) = (Logged(log, "a"), Logged(log, "b"), Logged(log, "c"));
        var machine = new StateMachine<string, DelegateState>();
        machine.Add("idle", a);
        machine.AddRange(new Il2CppStringArray(["walk", "jump"]), new Il2CppReferenceArray<DelegateState>([b, c]));
        machine.TrySetState("idle");
        // A distinct string with the same text finds b, so string keys match by text, not by
        // object.
        Assert.Equal(b.Pointer, machine.TrySetState(new string("walk".ToCharArray())).Pointer);
        Assert.Equal(("walk", "idle"), (machine.CurrentKey, machine.PreviousKey));
        Assert.Contains("KeyNotFoundException", Assert.Throws<Il2CppException>(() => machine.TrySetState("swim")).Message);
        Assert.True(ReverseComparer<string>.Instance.Compare("a", "b") > 0);
    }
}
