/*
 * Wraps a native generic state object so managed code can read the state machine that owns it. The
 * static constructor finds the native class for the closed type IOwnedState<TState> from TState's
 * native class, then looks up the getter's method info on that class. The OwnerStateMachine getter
 * uses that method info to call the native virtual getter and wraps the object it returns.
 */
namespace Animancer.FSM;

/************************************************************************************************************************/

/// <summary>A state which is controlled by a <see cref="StateMachine{TState}"/>.</summary>
public class IOwnedState<TState> : Il2CppInterop.Runtime.InteropTypes.Il2CppObjectBase where TState : class
{
    /************************************************************************************************************************/

    private static readonly System.IntPtr NativeMethodInfoPtr_get_OwnerStateMachine_Public_Abstract_Virtual_New_get_StateMachine_1_TState_0;

    /// <summary>The <see cref="StateMachine{TState}"/> that controls this state.</summary>
    public unsafe virtual Animancer.FSM.StateMachine<TState> OwnerStateMachine
    {
        [Il2CppInterop.Common.Attributes.CallerCount(0)]
        get
        {
            Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            System.IntPtr exc = default(System.IntPtr);
            // Resolves the override on the actual native object so a derived state's getter runs;
            // exc receives any native exception.
            System.IntPtr obj = Il2CppInterop.Runtime.IL2CPP.il2cpp_runtime_invoke(Il2CppInterop.Runtime.IL2CPP.il2cpp_object_get_virtual_method(Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtr(this), NativeMethodInfoPtr_get_OwnerStateMachine_Public_Abstract_Virtual_New_get_StateMachine_1_TState_0), Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)null, ref exc);
            Il2CppInterop.Runtime.Il2CppException.RaiseExceptionIfNecessary(exc);
            // A native null becomes a managed null; any other pointer is handed to the object
            // pool, which yields a StateMachine<TState> wrapper for it.
            return (obj == System.IntPtr.Zero) ? null : Il2CppInterop.Runtime.Runtime.Il2CppObjectPool.Get<StateMachine<TState>>(obj);
        }
    }


    /// <summary>
    /// Wraps an existing native object; the pointer goes to the base wrapper as given.
    /// </summary>
    public IOwnedState(System.IntPtr pointer) : base(pointer)
    {
    }

    static IOwnedState()
    {
        // Builds the closed native generic from the open IOwnedState`1 class and TState's native
        // class. That class must already be in Il2CppClassPointerStore<TState> before this type is
        // first used. The result is stored as this closed type's native class.
        Il2CppInterop.Runtime.Il2CppClassPointerStore<IOwnedState<TState>>.NativeClassPtr = Il2CppInterop.Runtime.IL2CPP.il2cpp_class_from_type(Il2CppSystem.Type.internal_from_handle(Il2CppInterop.Runtime.IL2CPP.il2cpp_class_get_type(Il2CppInterop.Runtime.IL2CPP.GetIl2CppClass("Animancer.FSM.dll", "Animancer.FSM", "IOwnedState`1"))).MakeGenericType(new Il2CppInterop.Runtime.InteropTypes.Arrays.Il2CppReferenceArray<Il2CppSystem.Type>(new Il2CppSystem.Type[] { Il2CppSystem.Type.internal_from_handle(Il2CppInterop.Runtime.IL2CPP.il2cpp_class_get_type(Il2CppInterop.Runtime.Il2CppClassPointerStore<TState>.NativeClassPtr)) })).TypeHandle.value);
        // The getter is looked up by token on the closed class stored just above, so this line has
        // to run after that one.
        NativeMethodInfoPtr_get_OwnerStateMachine_Public_Abstract_Virtual_New_get_StateMachine_1_TState_0 = Il2CppInterop.Runtime.IL2CPP.GetIl2CppMethodByToken(Il2CppInterop.Runtime.Il2CppClassPointerStore<IOwnedState<TState>>.NativeClassPtr, 100663308);
    }
}
