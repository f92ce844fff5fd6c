/*
 * Wraps the native WithDefault variant of the keyed state machine, which adds a default key and
 * methods that move to the state stored under it. Calls are marshalled like the outer class:
 * arguments go into a pointer array, the native method handle resolved on the closed nested class
 * is invoked, and native exceptions are rethrown. InitializeAfterDeserialize is resolved through
 * the object's own vtable so the native override runs. Raw accessors at the end read the
 * default-key field and read or write the delegate field ForceSetDefaultState directly in native
 * memory.
 */
using System;
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.Runtime;

namespace Animancer.FSM
{
    public partial class StateMachine<TKey, TState>
    {
        /// <summary>
        /// Serializable like its base class. It extends the keyed machine, so every keyed member
        /// above also applies to instances of this class.
        /// </summary>
        [Serializable]
        public class WithDefault : StateMachine<TKey, TState>
        {
            /// <summary>
            /// Field handles for the default key and the stored delegate, resolved by name in the
            /// static constructor.
            /// </summary>
            private static readonly IntPtr NativeFieldInfoPtr__DefaultKey;
            private static readonly IntPtr NativeFieldInfoPtr_ForceSetDefaultState;
            /// <summary>
            /// Method handles resolved by token on the closed WithDefault class.
            /// </summary>
            private static readonly IntPtr NativeMethodInfoPtr_get_DefaultKey_Public_get_TKey_0;
            private static readonly IntPtr NativeMethodInfoPtr_set_DefaultKey_Public_set_Void_TKey_0;
            private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_0;
            private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_TKey_0;
            private static readonly IntPtr NativeMethodInfoPtr_InitializeAfterDeserialize_Public_Virtual_Void_0;
            private static readonly IntPtr NativeMethodInfoPtr_TrySetDefaultState_Public_TState_0;
            private static readonly IntPtr NativeMethodInfoPtr_TryResetDefaultState_Public_TState_0;
            private static readonly IntPtr NativeMethodInfoPtr___ctor_b__5_0_Private_Void_0;
            /// <summary>
            /// The default key, read and written through the native accessors.
            /// </summary>
            public unsafe TKey DefaultKey
            {
                [CallerCount(0)]
                [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 0, XrefRangeEnd = 0, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
                get
                {
                    // Fails early if the wrapper has no native object behind it.
                    IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                    IntPtr exc = default(IntPtr);
                    IntPtr ptr = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_get_DefaultKey_Public_get_TKey_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)null, ref exc);
                    Il2CppException.RaiseExceptionIfNecessary(exc);
                    // The returned pointer is converted to TKey, with value-type keys unboxed.
                    return IL2CPP.PointerToValueGeneric<TKey>(ptr, false, true);
                }
                [CallerCount(0)]
                set
                {
                    // Fails early if the wrapper has no native object behind it.
                    IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                    IntPtr exc = default(IntPtr);
                    // One slot for the new key, marshalled by value address, native string or
                    // interop object pointer depending on TKey.
                    IntPtr* intPtr = stackalloc IntPtr[1];
                    *intPtr = typeof(TKey).IsValueType ? (IntPtr)(&value) : typeof(TKey) == typeof(string) ? IL2CPP.ManagedStringToIl2Cpp((string)(object)value) : IL2CPP.Il2CppObjectBaseToPtr((Il2CppObjectBase)(object)value);
                    IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_set_DefaultKey_Public_set_Void_TKey_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)intPtr, ref exc);
                    Il2CppException.RaiseExceptionIfNecessary(exc);
                }
            }

            /// <summary>
            /// Allocates a native WithDefault of the closed class and runs its native parameterless
            /// constructor on it.
            /// </summary>
            [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 724217, XrefRangeEnd = 724220, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
            [CallerCount(0)]
            public unsafe WithDefault()
                : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<StateMachine<TKey, TState>.WithDefault>.NativeClassPtr))
            {
                IntPtr exc = default(IntPtr);
                IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Public_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)null, ref exc);
                Il2CppException.RaiseExceptionIfNecessary(exc);
            }

            /// <summary>
            /// Allocates the object and runs the native constructor that takes the default key.
            /// </summary>
            [CallerCount(0)]
            public unsafe WithDefault(TKey key)
                : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<StateMachine<TKey, TState>.WithDefault>.NativeClassPtr))
            {
                IntPtr exc = default(IntPtr);
                // One slot for the marshalled key.
                IntPtr* intPtr = stackalloc IntPtr[1];
                *intPtr = typeof(TKey).IsValueType ? (IntPtr)(&key) : typeof(TKey) == typeof(string) ? IL2CPP.ManagedStringToIl2Cpp((string)(object)key) : IL2CPP.Il2CppObjectBaseToPtr((Il2CppObjectBase)(object)key);
                IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Public_Void_TKey_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)intPtr, ref exc);
                Il2CppException.RaiseExceptionIfNecessary(exc);
            }

            /// <summary>
            /// Resolved on the object's actual class before the call, so the most-derived native
            /// override runs.
            /// </summary>
            [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 724221, XrefRangeEnd = 724239, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
            [CallerCount(0)]
            public override unsafe void InitializeAfterDeserialize()
            {
                IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                IntPtr exc = default(IntPtr);
                IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), NativeMethodInfoPtr_InitializeAfterDeserialize_Public_Virtual_Void_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)null, ref exc);
                Il2CppException.RaiseExceptionIfNecessary(exc);
            }

            /// <summary>
            /// Invokes the native TrySetDefaultState with no arguments and returns the resulting
            /// state, or null for a zero pointer.
            /// </summary>
            [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 724239, XrefRangeEnd = 724241, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
            [CallerCount(0)]
            public unsafe TState TrySetDefaultState()
            {
                IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                IntPtr exc = default(IntPtr);
                IntPtr ptr = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_TrySetDefaultState_Public_TState_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)null, ref exc);
                Il2CppException.RaiseExceptionIfNecessary(exc);
                // A zero pointer gives null; otherwise the result is wrapped as TState.
                return IL2CPP.PointerToValueGeneric<TState>(ptr, false, true);
            }

            /// <summary>
            /// Invokes the native TryResetDefaultState with no arguments and returns the resulting
            /// state, or null for a zero pointer.
            /// </summary>
            [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 724241, XrefRangeEnd = 724243, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
            [CallerCount(0)]
            public unsafe TState TryResetDefaultState()
            {
                IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                IntPtr exc = default(IntPtr);
                IntPtr ptr = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_TryResetDefaultState_Public_TState_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)null, ref exc);
                Il2CppException.RaiseExceptionIfNecessary(exc);
                // A zero pointer gives null; otherwise the result is wrapped as TState.
                return IL2CPP.PointerToValueGeneric<TState>(ptr, false, true);
            }

            /// <summary>
            /// Invokes the native parameterless instance method bound to the last handle resolved
            /// in the static constructor. There are no arguments and no result.
            /// </summary>
            [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 724243, XrefRangeEnd = 724245, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
            [CallerCount(0)]
            public unsafe void __ctor_b__5_0()
            {
                // Fails early if the wrapper has no native object behind it.
                IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                IntPtr exc = default(IntPtr);
                IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr___ctor_b__5_0_Private_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)null, ref exc);
                Il2CppException.RaiseExceptionIfNecessary(exc);
            }

            /// <summary>
            /// Builds the closed WithDefault class. It looks up the nested type named WithDefault
            /// under the outer class pointer and closes it over TKey and TState.
            /// </summary>
            static WithDefault()
            {
                // Needs the outer class pointer and the class pointers for TKey and TState to be
                // registered, or the generic type cannot be built.
                Il2CppClassPointerStore<StateMachine<TKey, TState>.WithDefault>.NativeClassPtr = IL2CPP.il2cpp_class_from_type(Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(IL2CPP.GetIl2CppNestedType(Il2CppClassPointerStore<StateMachine<TKey, TState>>.NativeClassPtr, "WithDefault"))).MakeGenericType(new Il2CppInterop.Runtime.InteropTypes.Arrays.Il2CppReferenceArray<Il2CppSystem.Type>(new Il2CppSystem.Type[2]
                {
                    Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<TKey>.NativeClassPtr)),
                    Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<TState>.NativeClassPtr))
                })).TypeHandle.value);
                // Initializes the native class before any handle is looked up.
                IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<StateMachine<TKey, TState>.WithDefault>.NativeClassPtr);
                // Both fields are looked up by exact native name. A misspelled name here would
                // leave the matching raw accessor pointing at the wrong offset.
                NativeFieldInfoPtr__DefaultKey = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<StateMachine<TKey, TState>.WithDefault>.NativeClassPtr, "_DefaultKey");
                NativeFieldInfoPtr_ForceSetDefaultState = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<StateMachine<TKey, TState>.WithDefault>.NativeClassPtr, "ForceSetDefaultState");
                // Method handles are looked up by token, and each one must stay paired with the
                // field it fills.
                NativeMethodInfoPtr_get_DefaultKey_Public_get_TKey_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StateMachine<TKey, TState>.WithDefault>.NativeClassPtr, 100663456);
                NativeMethodInfoPtr_set_DefaultKey_Public_set_Void_TKey_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StateMachine<TKey, TState>.WithDefault>.NativeClassPtr, 100663457);
                NativeMethodInfoPtr__ctor_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StateMachine<TKey, TState>.WithDefault>.NativeClassPtr, 100663458);
                NativeMethodInfoPtr__ctor_Public_Void_TKey_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StateMachine<TKey, TState>.WithDefault>.NativeClassPtr, 100663459);
                NativeMethodInfoPtr_InitializeAfterDeserialize_Public_Virtual_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StateMachine<TKey, TState>.WithDefault>.NativeClassPtr, 100663460);
                NativeMethodInfoPtr_TrySetDefaultState_Public_TState_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StateMachine<TKey, TState>.WithDefault>.NativeClassPtr, 100663461);
                NativeMethodInfoPtr_TryResetDefaultState_Public_TState_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StateMachine<TKey, TState>.WithDefault>.NativeClassPtr, 100663462);
                NativeMethodInfoPtr___ctor_b__5_0_Private_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StateMachine<TKey, TState>.WithDefault>.NativeClassPtr, 100663463);
            }

            /// <summary>
            /// Wraps an existing native WithDefault without allocating it or running a constructor.
            /// The allocating constructors chain through here.
            /// </summary>
            public WithDefault(IntPtr pointer)
                : base(pointer)
            {
            }

            /// <summary>
            /// Read-only view of the default-key field in native memory. It skips the DefaultKey
            /// getter.
            /// </summary>
            public unsafe TKey _DefaultKey
            {
                get
                {
                    // Field address is the object base plus the runtime-reported offset.
                    IntPtr value = (IntPtr)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__DefaultKey));
                    // Reads the key in place as field storage: value types are copied out, and
                    // references are wrapped.
                    return IL2CPP.PointerToValueGeneric<TKey>(value, true, false);
                }
            }

            /// <summary>
            /// Raw access to the stored Action delegate field.
            /// </summary>
            public unsafe Il2CppSystem.Action ForceSetDefaultState
            {
                get
                {
                    // Address of the delegate reference inside the native object.
                    IntPtr intPtr = (IntPtr)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_ForceSetDefaultState));
                    // The field holds an object reference, so its pointer is read directly.
                    IntPtr intPtr2 = *(IntPtr*)intPtr;
                    Il2CppSystem.Action result;
                    // An unset field gives a managed null instead of a wrapper.
                    if (intPtr2 == IntPtr.Zero)
                    {
                        result = null;
                    }
                    else
                    {
                        result = Il2CppObjectPool.Get<Il2CppSystem.Action>(intPtr2);
                    }
                    return result;
                }
                set
                {
                    // Throws for a null wrapper before anything is written.
                    IntPtr intPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                    // The store uses the GC write barrier so the collector sees the new delegate
                    // reference. Assigning null writes a zero pointer.
                    IL2CPP.il2cpp_gc_wbarrier_set_field(intPtr, (IntPtr)((byte*)intPtr + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_ForceSetDefaultState)), IL2CPP.Il2CppObjectBaseToPtr(value));
                }
            }
        }
    }
}
