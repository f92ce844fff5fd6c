/*
 * Gives managed code a proxy for a native DelegateState object from Animancer.FSM.dll, where every
 * member turns into a runtime call or a memory access on the wrapped pointer. The static
 * constructor runs first and fills in the class pointer, four field handles and five method
 * handles that every instance shares. CanEnterState, CanExitState, OnEnterState and OnExitState
 * look up the object's own override and invoke it, turning any native exception into a managed
 * one. The canEnter, canExit, onEnter and onExit properties read and write the delegate fields
 * directly at the offsets the runtime reports.
 */
using System;
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.Runtime;

namespace Animancer.FSM;

public class DelegateState : Il2CppSystem.Object
{
	/// <summary>
	/// Field handles are set once in the static constructor, and each accessor turns them into a
	/// byte offset inside the native object.
	/// </summary>
	private static readonly IntPtr NativeFieldInfoPtr_canEnter;

	private static readonly IntPtr NativeFieldInfoPtr_canExit;

	private static readonly IntPtr NativeFieldInfoPtr_onEnter;

	private static readonly IntPtr NativeFieldInfoPtr_onExit;

	/// <summary>
	/// These handles refer to the declared methods, and each call resolves them per instance with
	/// il2cpp_object_get_virtual_method so that an override in a native subclass runs instead.
	/// </summary>
	private static readonly IntPtr NativeMethodInfoPtr_get_CanEnterState_Public_Virtual_New_get_Boolean_0;

	private static readonly IntPtr NativeMethodInfoPtr_get_CanExitState_Public_Virtual_New_get_Boolean_0;

	private static readonly IntPtr NativeMethodInfoPtr_OnEnterState_Public_Virtual_New_Void_0;

	private static readonly IntPtr NativeMethodInfoPtr_OnExitState_Public_Virtual_New_Void_0;

	private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_0;

	public virtual unsafe bool CanEnterState
	{
		[CallerCount(0)]
		get
		{
			// The result is discarded, so this call only acts as a null check on the wrapped
			// pointer before any native work starts.
			IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			IntPtr exc = IntPtr.Zero;
			// The null argument array fits a parameterless getter, and the runtime returns the
			// bool boxed, so the result pointer is unboxed below.
			IntPtr ptr = IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), NativeMethodInfoPtr_get_CanEnterState_Public_Virtual_New_get_Boolean_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)null, ref exc);
			// The exception check comes before the unbox, so a failed call never has its result
			// pointer read.
			Il2CppException.RaiseExceptionIfNecessary(exc);
			return *(bool*)IL2CPP.il2cpp_object_unbox(ptr);
		}
	}

	public virtual unsafe bool CanExitState
	{
		[CallerCount(0)]
		get
		{
			IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			IntPtr exc = IntPtr.Zero;
			// This follows the same path as CanEnterState and differs only in the method handle.
			IntPtr ptr = IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), NativeMethodInfoPtr_get_CanExitState_Public_Virtual_New_get_Boolean_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)null, ref exc);
			Il2CppException.RaiseExceptionIfNecessary(exc);
			return *(bool*)IL2CPP.il2cpp_object_unbox(ptr);
		}
	}

	public unsafe Il2CppSystem.Func<bool> canEnter
	{
		get
		{
			// The field address is the object pointer plus the runtime offset; for example, an
			// offset of 16 reads the pointer stored 16 bytes into the object.
			IntPtr intPtr = (IntPtr)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_canEnter));
			IntPtr intPtr2 = *(IntPtr*)intPtr;
			Il2CppSystem.Func<bool> result;
			// A zero pointer means the native field holds no delegate, so the getter returns null
			// instead of building a wrapper.
			if (intPtr2 != IntPtr.Zero)
			{
				// Il2CppObjectPool supplies the managed wrapper for the native delegate pointer.
				result = Il2CppObjectPool.Get<Il2CppSystem.Func<bool>>(intPtr2);
				return result;
			}
			result = null;
			return result;
		}
		set
		{
			IntPtr intPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			// The store goes through the GC write barrier rather than a plain write, so the native
			// collector sees the new reference; a null value stores a zero pointer and clears the
			// field.
			IL2CPP.il2cpp_gc_wbarrier_set_field(intPtr, (IntPtr)((byte*)intPtr + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_canEnter)), IL2CPP.Il2CppObjectBaseToPtr(value));
		}
	}

	public unsafe Il2CppSystem.Func<bool> canExit
	{
		get
		{
			// This reads the same way as canEnter, but for the canExit field.
			IntPtr intPtr = (IntPtr)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_canExit));
			IntPtr intPtr2 = *(IntPtr*)intPtr;
			Il2CppSystem.Func<bool> result;
			if (intPtr2 != IntPtr.Zero)
			{
				result = Il2CppObjectPool.Get<Il2CppSystem.Func<bool>>(intPtr2);
				return result;
			}
			result = null;
			return result;
		}
		set
		{
			IntPtr intPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			IL2CPP.il2cpp_gc_wbarrier_set_field(intPtr, (IntPtr)((byte*)intPtr + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_canExit)), IL2CPP.Il2CppObjectBaseToPtr(value));
		}
	}

	public unsafe Il2CppSystem.Action onEnter
	{
		get
		{
			// Same offset-and-null handling as canEnter, here for the onEnter Action.
			IntPtr intPtr = (IntPtr)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_onEnter));
			IntPtr intPtr2 = *(IntPtr*)intPtr;
			Il2CppSystem.Action result;
			if (intPtr2 != IntPtr.Zero)
			{
				result = Il2CppObjectPool.Get<Il2CppSystem.Action>(intPtr2);
				return result;
			}
			result = null;
			return result;
		}
		set
		{
			IntPtr intPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			IL2CPP.il2cpp_gc_wbarrier_set_field(intPtr, (IntPtr)((byte*)intPtr + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_onEnter)), IL2CPP.Il2CppObjectBaseToPtr(value));
		}
	}

	public unsafe Il2CppSystem.Action onExit
	{
		get
		{
			// Same offset-and-null handling as canEnter, here for the onExit Action.
			IntPtr intPtr = (IntPtr)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_onExit));
			IntPtr intPtr2 = *(IntPtr*)intPtr;
			Il2CppSystem.Action result;
			if (intPtr2 != IntPtr.Zero)
			{
				result = Il2CppObjectPool.Get<Il2CppSystem.Action>(intPtr2);
				return result;
			}
			result = null;
			return result;
		}
		set
		{
			IntPtr intPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
			IL2CPP.il2cpp_gc_wbarrier_set_field(intPtr, (IntPtr)((byte*)intPtr + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_onExit)), IL2CPP.Il2CppObjectBaseToPtr(value));
		}
	}

	static DelegateState()
	{
		// Every handle below is resolved against this class pointer, so the lookup by assembly,
		// namespace and name has to come first.
		Il2CppClassPointerStore<DelegateState>.NativeClassPtr = IL2CPP.GetIl2CppClass("Animancer.FSM.dll", "Animancer.FSM", "DelegateState");
		// Runs the native class initializer before any field or method of the class is used.
		IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<DelegateState>.NativeClassPtr);
		NativeFieldInfoPtr_canEnter = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<DelegateState>.NativeClassPtr, "canEnter");
		NativeFieldInfoPtr_canExit = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<DelegateState>.NativeClassPtr, "canExit");
		NativeFieldInfoPtr_onEnter = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<DelegateState>.NativeClassPtr, "onEnter");
		NativeFieldInfoPtr_onExit = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<DelegateState>.NativeClassPtr, "onExit");
		// Methods are found by metadata token rather than by name, so these constants must match
		// the loaded assembly.
		NativeMethodInfoPtr_get_CanEnterState_Public_Virtual_New_get_Boolean_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<DelegateState>.NativeClassPtr, 100663299);
		NativeMethodInfoPtr_get_CanExitState_Public_Virtual_New_get_Boolean_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<DelegateState>.NativeClassPtr, 100663300);
		NativeMethodInfoPtr_OnEnterState_Public_Virtual_New_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<DelegateState>.NativeClassPtr, 100663301);
		NativeMethodInfoPtr_OnExitState_Public_Virtual_New_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<DelegateState>.NativeClassPtr, 100663302);
		NativeMethodInfoPtr__ctor_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<DelegateState>.NativeClassPtr, 100663303);
	}

	[CallerCount(0)]
	public virtual unsafe void OnEnterState()
	{
		IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
		IntPtr exc = IntPtr.Zero;
		// Dispatches virtually with no arguments and ignores the returned pointer, since the
		// method returns void.
		IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), NativeMethodInfoPtr_OnEnterState_Public_Virtual_New_Void_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)null, ref exc);
		Il2CppException.RaiseExceptionIfNecessary(exc);
	}

	[CallerCount(0)]
	public virtual unsafe void OnExitState()
	{
		IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
		IntPtr exc = IntPtr.Zero;
		IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), NativeMethodInfoPtr_OnExitState_Public_Virtual_New_Void_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)null, ref exc);
		Il2CppException.RaiseExceptionIfNecessary(exc);
	}

	[CallerCount(0)]
	public unsafe DelegateState()
		: this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<DelegateState>.NativeClassPtr))
	{
		// The chained constructor has already allocated the native object, and this call runs the
		// native parameterless constructor on it.
		IntPtr exc = IntPtr.Zero;
		IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Public_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)null, ref exc);
		Il2CppException.RaiseExceptionIfNecessary(exc);
	}

	/// <summary>
	/// Wraps an existing native object without running any native constructor; the parameterless
	/// constructor above also goes through it.
	/// </summary>
	public DelegateState(IntPtr pointer)
		: base(pointer)
	{
	}
}
