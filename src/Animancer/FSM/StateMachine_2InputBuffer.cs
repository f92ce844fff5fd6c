/*
 * Wraps the native InputBuffer nested inside the keyed state machine. It holds a key and a timeout
 * and passes buffered state requests to its machine. Each member marshals its arguments into a
 * pointer array and invokes a native method handle that the static constructor resolved on the
 * closed nested class. Keys are marshalled the same three-way as in the outer class, and floats
 * are passed by the address of their local copy. The overrides TryEnterState and Clear dispatch
 * through the object's own vtable, so native subclass overrides take effect.
 */
using System;
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;

namespace Animancer.FSM
{
    public partial class StateMachine<TKey, TState>
    {
        /// <summary>
        /// Derives from the base InputBuffer, closed over this keyed machine type, so the inherited
        /// members already work with the keyed machine.
        /// </summary>
        public class InputBuffer : StateMachine<TState>.InputBuffer<StateMachine<TKey, TState>>
        {
            /// <summary>
            /// The handles below are resolved on this closed nested class, not on the outer machine
            /// class.
            /// </summary>
            private static readonly IntPtr NativeFieldInfoPtr__Key_k__BackingField;
            private static readonly IntPtr NativeMethodInfoPtr_get_Key_Public_get_TKey_0;
            private static readonly IntPtr NativeMethodInfoPtr_set_Key_Public_set_Void_TKey_0;
            private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_0;
            private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_StateMachine_2_TKey_TState_0;
            private static readonly IntPtr NativeMethodInfoPtr_Buffer_Public_Boolean_TKey_Single_0;
            private static readonly IntPtr NativeMethodInfoPtr_Buffer_Public_Void_TKey_TState_Single_0;
            private static readonly IntPtr NativeMethodInfoPtr_TryEnterState_Protected_Virtual_Boolean_0;
            private static readonly IntPtr NativeMethodInfoPtr_Clear_Public_Virtual_Void_0;
            /// <summary>
            /// The buffered key, read and written through the native auto-property accessors.
            /// </summary>
            public unsafe TKey Key
            {
                [CallerCount(0)]
                [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 0, XrefRangeEnd = 0, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
                get
                {
                    // Fails early if the wrapper has no native object behind it.
                    IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                    IntPtr exc = default(IntPtr);
                    IntPtr ptr = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_get_Key_Public_get_TKey_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)null, ref exc);
                    Il2CppException.RaiseExceptionIfNecessary(exc);
                    // The returned object pointer is converted to TKey, with a value-type key
                    // unboxed.
                    return IL2CPP.PointerToValueGeneric<TKey>(ptr, false, true);
                }
                [CallerCount(0)]
                set
                {
                    // Fails early if the wrapper has no native object behind it.
                    IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                    IntPtr exc = default(IntPtr);
                    // One slot for the new key. A value-type key is passed by the address of
                    // value, a string as a new native string, and anything else as an interop
                    // object pointer.
                    IntPtr* intPtr = stackalloc IntPtr[1];
                    *intPtr = typeof(TKey).IsValueType ? (IntPtr)(&value) : typeof(TKey) == typeof(string) ? IL2CPP.ManagedStringToIl2Cpp((string)(object)value) : IL2CPP.Il2CppObjectBaseToPtr((Il2CppObjectBase)(object)value);
                    IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_set_Key_Public_set_Void_TKey_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)intPtr, ref exc);
                    Il2CppException.RaiseExceptionIfNecessary(exc);
                }
            }

            /// <summary>
            /// Allocates a native InputBuffer of the closed class, then runs its native
            /// parameterless constructor on it.
            /// </summary>
            [CallerCount(0)]
            public unsafe InputBuffer()
                : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<StateMachine<TKey, TState>.InputBuffer>.NativeClassPtr))
            {
                IntPtr exc = default(IntPtr);
                IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Public_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)null, ref exc);
                Il2CppException.RaiseExceptionIfNecessary(exc);
            }

            /// <summary>
            /// Allocates a native InputBuffer and runs the native constructor that takes a state
            /// machine. A null machine is passed as a zero pointer.
            /// </summary>
            [CallerCount(0)]
            public unsafe InputBuffer(StateMachine<TKey, TState> stateMachine)
                : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<StateMachine<TKey, TState>.InputBuffer>.NativeClassPtr))
            {
                IntPtr exc = default(IntPtr);
                // One slot for the machine pointer.
                IntPtr* intPtr = stackalloc IntPtr[1];
                *intPtr = IL2CPP.Il2CppObjectBaseToPtr(stateMachine);
                IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Public_Void_StateMachine_2_TKey_TState_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)intPtr, ref exc);
                Il2CppException.RaiseExceptionIfNecessary(exc);
            }

            /// <summary>
            /// Buffers a request by key with a timeout, and returns the native bool result.
            /// </summary>
            [CallerCount(0)]
            public unsafe bool Buffer(TKey key, float timeOut)
            {
                IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                IntPtr exc = default(IntPtr);
                // Two slots: the marshalled key, then the timeout.
                IntPtr* intPtr = stackalloc IntPtr[2];
                *intPtr = typeof(TKey).IsValueType ? (IntPtr)(&key) : typeof(TKey) == typeof(string) ? IL2CPP.ManagedStringToIl2Cpp((string)(object)key) : IL2CPP.Il2CppObjectBaseToPtr((Il2CppObjectBase)(object)key);
                // The float is passed by the address of its local copy. A timeOut of 0.5 reaches
                // the native method as a pointer to a stack float holding 0.5.
                intPtr[1] = (IntPtr)(&timeOut);
                IntPtr ptr = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_Buffer_Public_Boolean_TKey_Single_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)intPtr, ref exc);
                Il2CppException.RaiseExceptionIfNecessary(exc);
                // Unboxes the returned bool.
                return *(bool*)IL2CPP.il2cpp_object_unbox(ptr);
            }

            /// <summary>
            /// Buffers a request that gives both the key and the state, with a timeout. There is no
            /// result.
            /// </summary>
            [CallerCount(0)]
            public unsafe void Buffer(TKey key, TState state, float timeOut)
            {
                IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                IntPtr exc = default(IntPtr);
                // Three slots in native order: key, state, timeout.
                IntPtr* intPtr = stackalloc IntPtr[3];
                *intPtr = typeof(TKey).IsValueType ? (IntPtr)(&key) : typeof(TKey) == typeof(string) ? IL2CPP.ManagedStringToIl2Cpp((string)(object)key) : IL2CPP.Il2CppObjectBaseToPtr((Il2CppObjectBase)(object)key);
                intPtr[1] = IL2CPP.Il2CppObjectBaseToPtr((Il2CppObjectBase)(object)state);
                // The timeout is passed by the address of its local copy.
                intPtr[2] = (IntPtr)(&timeOut);
                IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_Buffer_Public_Void_TKey_TState_Single_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)intPtr, ref exc);
                Il2CppException.RaiseExceptionIfNecessary(exc);
            }

            /// <summary>
            /// The native method is protected but is exposed publicly here. It is resolved on the
            /// object's own class, so an override further down the hierarchy is the one that runs.
            /// </summary>
            [CallerCount(0)]
            [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 724211, XrefRangeEnd = 724212, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
            public override unsafe bool TryEnterState()
            {
                IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                IntPtr exc = default(IntPtr);
                IntPtr ptr = IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), NativeMethodInfoPtr_TryEnterState_Protected_Virtual_Boolean_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)null, ref exc);
                Il2CppException.RaiseExceptionIfNecessary(exc);
                // The bool result is unboxed after the exception check.
                return *(bool*)IL2CPP.il2cpp_object_unbox(ptr);
            }

            /// <summary>
            /// Resolved through the object's vtable, so a derived native Clear runs instead of this
            /// class's version.
            /// </summary>
            [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 724212, XrefRangeEnd = 724215, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
            [CallerCount(0)]
            public override unsafe void Clear()
            {
                IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                IntPtr exc = default(IntPtr);
                IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), NativeMethodInfoPtr_Clear_Public_Virtual_Void_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)null, ref exc);
                Il2CppException.RaiseExceptionIfNecessary(exc);
            }

            /// <summary>
            /// Builds the closed InputBuffer class. It looks up the nested type named InputBuffer
            /// under the outer class's pointer, then closes it over TKey and TState. This relies on
            /// the outer class pointer already being resolved.
            /// </summary>
            static InputBuffer()
            {
                Il2CppClassPointerStore<StateMachine<TKey, TState>.InputBuffer>.NativeClassPtr = IL2CPP.il2cpp_class_from_type(Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(IL2CPP.GetIl2CppNestedType(Il2CppClassPointerStore<StateMachine<TKey, TState>>.NativeClassPtr, "InputBuffer"))).MakeGenericType(new Il2CppInterop.Runtime.InteropTypes.Arrays.Il2CppReferenceArray<Il2CppSystem.Type>(new Il2CppSystem.Type[2]
                {
                    Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<TKey>.NativeClassPtr)),
                    Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<TState>.NativeClassPtr))
                })).TypeHandle.value);
                // Runs native class initialization before any handle is looked up.
                IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<StateMachine<TKey, TState>.InputBuffer>.NativeClassPtr);
                // The Key backing field is found by its native name, which the raw accessor at the
                // end of this class uses.
                NativeFieldInfoPtr__Key_k__BackingField = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<StateMachine<TKey, TState>.InputBuffer>.NativeClassPtr, "<Key>k__BackingField");
                // Method handles are looked up by token on the closed nested class. Each token
                // must stay matched to the field it fills.
                NativeMethodInfoPtr_get_Key_Public_get_TKey_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StateMachine<TKey, TState>.InputBuffer>.NativeClassPtr, 100663448);
                NativeMethodInfoPtr_set_Key_Public_set_Void_TKey_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StateMachine<TKey, TState>.InputBuffer>.NativeClassPtr, 100663449);
                NativeMethodInfoPtr__ctor_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StateMachine<TKey, TState>.InputBuffer>.NativeClassPtr, 100663450);
                NativeMethodInfoPtr__ctor_Public_Void_StateMachine_2_TKey_TState_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StateMachine<TKey, TState>.InputBuffer>.NativeClassPtr, 100663451);
                NativeMethodInfoPtr_Buffer_Public_Boolean_TKey_Single_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StateMachine<TKey, TState>.InputBuffer>.NativeClassPtr, 100663452);
                NativeMethodInfoPtr_Buffer_Public_Void_TKey_TState_Single_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StateMachine<TKey, TState>.InputBuffer>.NativeClassPtr, 100663453);
                NativeMethodInfoPtr_TryEnterState_Protected_Virtual_Boolean_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StateMachine<TKey, TState>.InputBuffer>.NativeClassPtr, 100663454);
                NativeMethodInfoPtr_Clear_Public_Virtual_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StateMachine<TKey, TState>.InputBuffer>.NativeClassPtr, 100663455);
            }

            /// <summary>
            /// Wraps an existing native InputBuffer without allocating it or running a constructor.
            /// The allocating constructors chain through here.
            /// </summary>
            public InputBuffer(IntPtr pointer)
                : base(pointer)
            {
            }

            /// <summary>
            /// Read-only view of the Key backing field in native memory. It skips the native
            /// getter.
            /// </summary>
            public unsafe TKey _Key_k__BackingField
            {
                get
                {
                    // Field address is the object base plus the runtime-reported offset.
                    IntPtr value = (IntPtr)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__Key_k__BackingField));
                    // Reads the value in place as field storage: value-type keys are copied from
                    // the field bytes, and reference keys are read as a pointer and wrapped.
                    return IL2CPP.PointerToValueGeneric<TKey>(value, true, false);
                }
            }
        }
    }
}
