/*
 * Exposes a native IL2CPP generic keyed state machine interface to managed code through a wrapper
 * that holds a native object pointer. The static constructor builds the closed native class for
 * the current TKey and then looks up six method handles on it by token, and every member reads one
 * of those handles. Each getter and method takes the same path: it guards the wrapped pointer,
 * finds the override on the object's runtime class, invokes that override natively, rethrows any
 * captured native exception as a managed one, and converts the returned pointer back to a managed
 * value.
 */
using System;

namespace Animancer.FSM {
    public class IKeyedStateMachine<TKey> : Il2CppInterop.Runtime.InteropTypes.Il2CppObjectBase {
        /// <summary>
        /// C# keeps separate statics for each closed generic type, so IKeyedStateMachine&lt;int&gt;
        /// and IKeyedStateMachine&lt;string&gt; each run this constructor and each hold their own
        /// class pointer and method handles.
        /// </summary>
        static IKeyedStateMachine() {
            // The open native type is found by assembly, namespace and arity-suffixed name, turned
            // into a Type, and closed over TKey's native type with MakeGenericType; its handle
            // then becomes the class pointer. The closing step reads
            // Il2CppClassPointerStore<TKey>.NativeClassPtr, so TKey's class pointer has to be
            // registered before this runs.
            Il2CppInterop.Runtime.Il2CppClassPointerStore<IKeyedStateMachine<TKey>>.NativeClassPtr =
                Il2CppInterop.Runtime.IL2CPP.il2cpp_class_from_type(
                    Il2CppSystem.Type.internal_from_handle(
                        Il2CppInterop.Runtime.IL2CPP.il2cpp_class_get_type(
                            Il2CppInterop.Runtime.IL2CPP.GetIl2CppClass("Animancer.FSM.dll", "Animancer.FSM", "IKeyedStateMachine`1")
                        )
                    ).MakeGenericType(new Il2CppInterop.Runtime.InteropTypes.Arrays.Il2CppReferenceArray<Il2CppSystem.Type>(new Il2CppSystem.Type[] { Il2CppSystem.Type.internal_from_handle(Il2CppInterop.Runtime.IL2CPP.il2cpp_class_get_type(Il2CppInterop.Runtime.Il2CppClassPointerStore<TKey>.NativeClassPtr)) })).TypeHandle.value
                );
            // Each handle is looked up on the closed class pointer stored just above, so these
            // lookups must stay after that assignment. The six tokens run consecutively from
            // 100663464 to 100663469, one for each member below.
            NativeMethodInfoPtr_get_CurrentKey_Public_Abstract_Virtual_New_get_TKey_0 = Il2CppInterop.Runtime.IL2CPP.GetIl2CppMethodByToken(Il2CppInterop.Runtime.Il2CppClassPointerStore<IKeyedStateMachine<TKey>>.NativeClassPtr, 100663464);
            NativeMethodInfoPtr_get_PreviousKey_Public_Abstract_Virtual_New_get_TKey_0 = Il2CppInterop.Runtime.IL2CPP.GetIl2CppMethodByToken(Il2CppInterop.Runtime.Il2CppClassPointerStore<IKeyedStateMachine<TKey>>.NativeClassPtr, 100663465);
            NativeMethodInfoPtr_get_NextKey_Public_Abstract_Virtual_New_get_TKey_0 = Il2CppInterop.Runtime.IL2CPP.GetIl2CppMethodByToken(Il2CppInterop.Runtime.Il2CppClassPointerStore<IKeyedStateMachine<TKey>>.NativeClassPtr, 100663466);
            NativeMethodInfoPtr_TrySetState_Public_Abstract_Virtual_New_Object_TKey_0 = Il2CppInterop.Runtime.IL2CPP.GetIl2CppMethodByToken(Il2CppInterop.Runtime.Il2CppClassPointerStore<IKeyedStateMachine<TKey>>.NativeClassPtr, 100663467);
            NativeMethodInfoPtr_TryResetState_Public_Abstract_Virtual_New_Object_TKey_0 = Il2CppInterop.Runtime.IL2CPP.GetIl2CppMethodByToken(Il2CppInterop.Runtime.Il2CppClassPointerStore<IKeyedStateMachine<TKey>>.NativeClassPtr, 100663468);
            NativeMethodInfoPtr_ForceSetState_Public_Abstract_Virtual_New_Object_TKey_0 = Il2CppInterop.Runtime.IL2CPP.GetIl2CppMethodByToken(Il2CppInterop.Runtime.Il2CppClassPointerStore<IKeyedStateMachine<TKey>>.NativeClassPtr, 100663469);
        }

        public unsafe virtual TKey CurrentKey {
            [Il2CppInterop.Common.Attributes.CallerCount(0)]
            get {
                // The result is discarded, so this call only acts as a guard on the wrapped
                // pointer before any native work starts.
                Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                IntPtr exc = default;
                // il2cpp_object_get_virtual_method maps the interface handle to the implementation
                // on this object's actual class. The getter takes no arguments, so it passes a
                // null argument array. A native exception is stored in exc instead of unwinding
                // through this frame.
                IntPtr ret = Il2CppInterop.Runtime.IL2CPP.il2cpp_runtime_invoke(Il2CppInterop.Runtime.IL2CPP.il2cpp_object_get_virtual_method(Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtr(this), NativeMethodInfoPtr_get_CurrentKey_Public_Abstract_Virtual_New_get_TKey_0), Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)null, ref exc);
                // A non-zero exc is rethrown here as a managed exception, so the conversion below
                // runs only after a successful call.
                Il2CppInterop.Runtime.Il2CppException.RaiseExceptionIfNecessary(exc);
                // Converts the raw result to TKey. The true flag marks a value-type result as
                // boxed, so the value is read out of the returned object.
                return Il2CppInterop.Runtime.IL2CPP.PointerToValueGeneric<TKey>(ret, false, true);
            }
        }

        /// <summary>
        /// This getter follows the same call path as CurrentKey and differs only in the handle it
        /// dispatches through.
        /// </summary>
        public unsafe virtual TKey PreviousKey {
            [Il2CppInterop.Common.Attributes.CallerCount(0)]
            get {
                Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                IntPtr exc = default;
                IntPtr ret = Il2CppInterop.Runtime.IL2CPP.il2cpp_runtime_invoke(Il2CppInterop.Runtime.IL2CPP.il2cpp_object_get_virtual_method(Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtr(this), NativeMethodInfoPtr_get_PreviousKey_Public_Abstract_Virtual_New_get_TKey_0), Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)null, ref exc);
                Il2CppInterop.Runtime.Il2CppException.RaiseExceptionIfNecessary(exc);
                return Il2CppInterop.Runtime.IL2CPP.PointerToValueGeneric<TKey>(ret, false, true);
            }
        }

        /// <summary>
        /// This getter follows the same path as the two above and uses the NextKey handle.
        /// </summary>
        public unsafe virtual TKey NextKey {
            [Il2CppInterop.Common.Attributes.CallerCount(0)]
            get {
                Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                IntPtr exc = default;
                IntPtr ret = Il2CppInterop.Runtime.IL2CPP.il2cpp_runtime_invoke(Il2CppInterop.Runtime.IL2CPP.il2cpp_object_get_virtual_method(Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtr(this), NativeMethodInfoPtr_get_NextKey_Public_Abstract_Virtual_New_get_TKey_0), Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)null, ref exc);
                Il2CppInterop.Runtime.Il2CppException.RaiseExceptionIfNecessary(exc);
                return Il2CppInterop.Runtime.IL2CPP.PointerToValueGeneric<TKey>(ret, false, true);
            }
        }

        /// <summary>
        /// Returns the native call's object result wrapped as Il2CppSystem.Object, or null when the
        /// native call returns a null pointer.
        /// </summary>
        [Il2CppInterop.Common.Attributes.CallerCount(0)]
        public unsafe virtual Il2CppSystem.Object TrySetState(TKey key) {
            Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr exc = default;
            // The method has one native parameter, so it needs one slot. The slot lives on the
            // stack and is valid only for the duration of this call.
            IntPtr* arg = stackalloc IntPtr[1];
            // A value-type key passes the address of the local parameter copy, so key = 3 as an
            // int passes a pointer to that 3. A string key is converted to a new native string.
            // Any other TKey must derive from Il2CppObjectBase, or the cast throws
            // InvalidCastException before the native call is made.
            arg[0] = typeof(TKey).IsValueType ? (IntPtr)(&key) : typeof(TKey) == typeof(string) ? Il2CppInterop.Runtime.IL2CPP.ManagedStringToIl2Cpp((string)(object)key) : Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtr((Il2CppInterop.Runtime.InteropTypes.Il2CppObjectBase)(object)key);
            IntPtr ret = Il2CppInterop.Runtime.IL2CPP.il2cpp_runtime_invoke(Il2CppInterop.Runtime.IL2CPP.il2cpp_object_get_virtual_method(Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtr(this), NativeMethodInfoPtr_TrySetState_Public_Abstract_Virtual_New_Object_TKey_0), Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)arg, ref exc);
            Il2CppInterop.Runtime.Il2CppException.RaiseExceptionIfNecessary(exc);
            // A zero pointer maps to null, and any other pointer gets a managed wrapper from
            // Il2CppObjectPool.
            return ret == IntPtr.Zero ? null : Il2CppInterop.Runtime.Runtime.Il2CppObjectPool.Get<Il2CppSystem.Object>(ret);
        }

        /// <summary>
        /// Marshals the key and unwraps the result exactly as TrySetState does, but dispatches
        /// through the TryResetState handle.
        /// </summary>
        [Il2CppInterop.Common.Attributes.CallerCount(0)]
        public unsafe virtual Il2CppSystem.Object TryResetState(TKey key) {
            Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr exc = default;
            IntPtr* arg = stackalloc IntPtr[1];
            arg[0] = typeof(TKey).IsValueType ? (IntPtr)(&key) : typeof(TKey) == typeof(string) ? Il2CppInterop.Runtime.IL2CPP.ManagedStringToIl2Cpp((string)(object)key) : Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtr((Il2CppInterop.Runtime.InteropTypes.Il2CppObjectBase)(object)key);
            IntPtr ret = Il2CppInterop.Runtime.IL2CPP.il2cpp_runtime_invoke(Il2CppInterop.Runtime.IL2CPP.il2cpp_object_get_virtual_method(Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtr(this), NativeMethodInfoPtr_TryResetState_Public_Abstract_Virtual_New_Object_TKey_0), Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)arg, ref exc);
            Il2CppInterop.Runtime.Il2CppException.RaiseExceptionIfNecessary(exc);
            return ret == IntPtr.Zero ? null : Il2CppInterop.Runtime.Runtime.Il2CppObjectPool.Get<Il2CppSystem.Object>(ret);
        }

        /// <summary>
        /// Uses the same marshaling and result handling as TrySetState, dispatched through the
        /// ForceSetState handle.
        /// </summary>
        [Il2CppInterop.Common.Attributes.CallerCount(0)]
        public unsafe virtual Il2CppSystem.Object ForceSetState(TKey key) {
            Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr exc = default;
            IntPtr* arg = stackalloc IntPtr[1];
            arg[0] = typeof(TKey).IsValueType ? (IntPtr)(&key) : typeof(TKey) == typeof(string) ? Il2CppInterop.Runtime.IL2CPP.ManagedStringToIl2Cpp((string)(object)key) : Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtr((Il2CppInterop.Runtime.InteropTypes.Il2CppObjectBase)(object)key);
            IntPtr ret = Il2CppInterop.Runtime.IL2CPP.il2cpp_runtime_invoke(Il2CppInterop.Runtime.IL2CPP.il2cpp_object_get_virtual_method(Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtr(this), NativeMethodInfoPtr_ForceSetState_Public_Abstract_Virtual_New_Object_TKey_0), Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)arg, ref exc);
            Il2CppInterop.Runtime.Il2CppException.RaiseExceptionIfNecessary(exc);
            return ret == IntPtr.Zero ? null : Il2CppInterop.Runtime.Runtime.Il2CppObjectPool.Get<Il2CppSystem.Object>(ret);
        }

        /// <summary>
        /// The static constructor fills each of these handles once, and each stays zero until that
        /// constructor runs.
        /// </summary>
        private static readonly IntPtr NativeMethodInfoPtr_get_CurrentKey_Public_Abstract_Virtual_New_get_TKey_0;

        private static readonly IntPtr NativeMethodInfoPtr_get_PreviousKey_Public_Abstract_Virtual_New_get_TKey_0;

        private static readonly IntPtr NativeMethodInfoPtr_get_NextKey_Public_Abstract_Virtual_New_get_TKey_0;

        private static readonly IntPtr NativeMethodInfoPtr_TrySetState_Public_Abstract_Virtual_New_Object_TKey_0;

        private static readonly IntPtr NativeMethodInfoPtr_TryResetState_Public_Abstract_Virtual_New_Object_TKey_0;

        private static readonly IntPtr NativeMethodInfoPtr_ForceSetState_Public_Abstract_Virtual_New_Object_TKey_0;

        /// <summary>
        /// Wraps an existing native object pointer and creates no native instance. The virtual
        /// lookups above expect that object's class to implement this interface.
        /// </summary>
        public IKeyedStateMachine(IntPtr pointer) : base(pointer) {
        }
    }
}
