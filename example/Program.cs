/*
 * Fills a state machine with four delegate states keyed 0 to 3 that print on enter and exit, then
 * requests keys 0, 1, 2, 0, 3, a null TrySetState result counting as refused. Jump's canExit reads
 * landed, true only while Land is requested.
 */
using System;
using Animancer.FSM;

// What a mod does: a keyed machine of delegate states, changed by key.
string[] names = ["Idle", "Walk", "Jump", "Land"];
var machine = new StateMachine<int, DelegateState>();
bool landed = false;
for (int key = 0; key < names.Length; key++)
{
    string name = names[key];
    var state = new DelegateState
    {
        onEnter = new Action(() => Console.WriteLine($"  enter {name}")),
        onExit = new Action(() => Console.WriteLine($"  exit {name}")),
    };
    if (name == "Jump")
        state.canExit = new Func<bool>(() => landed);
    machine.Add(key, state);
}

foreach (int key in new[] { 0, 1, 2, 0, 3 })
{
    landed = names[key] == "Land";
    bool changed = machine.TrySetState(key) != null;
    Console.WriteLine($"{key} ({names[key]}): {(changed ? "changed" : "refused")}, current key {machine.CurrentKey}");
}
