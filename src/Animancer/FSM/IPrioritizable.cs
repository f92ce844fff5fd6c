/*
 * Exposes a native IL2CPP object's float Priority to managed code. The static constructor looks up
 * the native class and the getter's method info once, and each read of Priority calls that getter
 * through the runtime.
 */
using System;
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;

namespace Animancer.FSM;

public class IPrioritizable : Il2CppObjectBase
{
    /// <summary>
    /// Set only by the static constructor. Every Priority read depends on this method info.
    /// </summary>
    private static readonly IntPtr NativeMethodInfoPtr_get_Priority_Public_Abstract_Virtual_New_get_Single_0;

    static unsafe IPrioritizable()
    {
        Il2CppClassPointerStore<IPrioritizable>.NativeClassPtr = IL2CPP.GetIl2CppClass("Animancer.FSM.dll", "Animancer.FSM", "IPrioritizable");
        NativeMethodInfoPtr_get_Priority_Public_Abstract_Virtual_New_get_Single_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<IPrioritizable>.NativeClassPtr, 100663393);
    }

    public unsafe virtual float Priority { [CallerCount(0)] get {
        IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
        IntPtr exception = default;
        // Resolving the virtual method against this object first makes the call run the object's
        // own override rather than the abstract declaration.
        IntPtr result = IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), NativeMethodInfoPtr_get_Priority_Public_Abstract_Virtual_New_get_Single_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)null, ref exception);
        Il2CppException.RaiseExceptionIfNecessary(exception);
        // The runtime hands back the float boxed, so it is unboxed and dereferenced to get the raw
        // value.
        return *(float*)IL2CPP.il2cpp_object_unbox(result);
    } }

    /// <summary>
    /// Wraps an existing native object instead of allocating a new one.
    /// </summary>
    public IPrioritizable(IntPtr pointer) : base(pointer)
    {
    }
}
