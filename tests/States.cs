using System;
using System.Collections.Generic;
using Animancer.FSM;

/// <summary>Delegate states that write their entries and exits to a shared log.</summary>
static class States
{
    public static DelegateState Logged(List<string> log, string name) => new()
    {
        onEnter = new Action(() => log.Add("enter " + name)),
        onExit = new Action(() => log.Add("exit " + name)),
    };
}
