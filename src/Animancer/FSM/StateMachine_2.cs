/*
 * Lets managed code drive a keyed state machine object that lives in the IL2CPP runtime. Each
 * property and method packs its arguments into a stack-allocated array with one pointer per
 * parameter, calls the native method whose info pointer the static constructor looked up, turns
 * any native exception into a managed one, and converts the returned pointer back into a managed
 * value or wrapper. The static constructor has to run before any other member, because it builds
 * the closed generic class for the concrete TKey and TState and fills every NativeMethodInfoPtr
 * and NativeFieldInfoPtr field. The accessors at the end skip method calls and read or write the
 * object's memory directly at a field offset.
 */
using System;
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using Il2CppInterop.Runtime.Runtime;

namespace Animancer.FSM
{
    [Serializable]
    public partial class StateMachine<TKey, TState> : StateMachine<TState> where TState : class
    {
        /// <summary>
        /// Field handles resolved by name in the static constructor. The raw field accessors at the
        /// end of the class use them to compute byte offsets into the native object.
        /// </summary>
        private static readonly IntPtr NativeFieldInfoPtr__Dictionary_k__BackingField;
        private static readonly IntPtr NativeFieldInfoPtr__CurrentKey;
        /// <summary>
        /// Method handles resolved by metadata token in the static constructor. Every wrapper below
        /// passes one of these to il2cpp_runtime_invoke, so a handle that is still zero or wrongly
        /// paired would call nothing or the wrong native method.
        /// </summary>
        private static readonly IntPtr NativeMethodInfoPtr_get_Dictionary_Public_get_IDictionary_2_TKey_TState_0;
        private static readonly IntPtr NativeMethodInfoPtr_set_Dictionary_Public_set_Void_IDictionary_2_TKey_TState_0;
        private static readonly IntPtr NativeMethodInfoPtr_get_CurrentKey_Public_Virtual_Final_New_get_TKey_0;
        private static readonly IntPtr NativeMethodInfoPtr_get_PreviousKey_Public_Virtual_Final_New_get_TKey_0;
        private static readonly IntPtr NativeMethodInfoPtr_get_NextKey_Public_Virtual_Final_New_get_TKey_0;
        private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_0;
        private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_IDictionary_2_TKey_TState_0;
        private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_TKey_TState_0;
        private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_IDictionary_2_TKey_TState_TKey_TState_0;
        private static readonly IntPtr NativeMethodInfoPtr_InitializeAfterDeserialize_Public_Virtual_Void_0;
        private static readonly IntPtr NativeMethodInfoPtr_TrySetState_Public_Boolean_TKey_TState_0;
        private static readonly IntPtr NativeMethodInfoPtr_TrySetState_Public_TState_TKey_0;
        private static readonly IntPtr NativeMethodInfoPtr_Animancer_FSM_IKeyedStateMachine_TKey__TrySetState_Private_Virtual_Final_New_Object_TKey_0;
        private static readonly IntPtr NativeMethodInfoPtr_TryResetState_Public_Boolean_TKey_TState_0;
        private static readonly IntPtr NativeMethodInfoPtr_TryResetState_Public_TState_TKey_0;
        private static readonly IntPtr NativeMethodInfoPtr_Animancer_FSM_IKeyedStateMachine_TKey__TryResetState_Private_Virtual_Final_New_Object_TKey_0;
        private static readonly IntPtr NativeMethodInfoPtr_ForceSetState_Public_Void_TKey_TState_0;
        private static readonly IntPtr NativeMethodInfoPtr_ForceSetState_Public_TState_TKey_0;
        private static readonly IntPtr NativeMethodInfoPtr_Animancer_FSM_IKeyedStateMachine_TKey__ForceSetState_Private_Virtual_Final_New_Object_TKey_0;
        private static readonly IntPtr NativeMethodInfoPtr_get_Item_Public_Virtual_Final_New_get_TState_TKey_0;
        private static readonly IntPtr NativeMethodInfoPtr_set_Item_Public_Virtual_Final_New_set_Void_TKey_TState_0;
        private static readonly IntPtr NativeMethodInfoPtr_TryGetValue_Public_Virtual_Final_New_Boolean_TKey_byref_TState_0;
        private static readonly IntPtr NativeMethodInfoPtr_get_Keys_Public_Virtual_Final_New_get_ICollection_1_TKey_0;
        private static readonly IntPtr NativeMethodInfoPtr_get_Values_Public_Virtual_Final_New_get_ICollection_1_TState_0;
        private static readonly IntPtr NativeMethodInfoPtr_get_Count_Public_Virtual_Final_New_get_Int32_0;
        private static readonly IntPtr NativeMethodInfoPtr_Add_Public_Virtual_Final_New_Void_TKey_TState_0;
        private static readonly IntPtr NativeMethodInfoPtr_Add_Public_Virtual_Final_New_Void_KeyValuePair_2_TKey_TState_0;
        private static readonly IntPtr NativeMethodInfoPtr_Remove_Public_Virtual_Final_New_Boolean_TKey_0;
        private static readonly IntPtr NativeMethodInfoPtr_Remove_Public_Virtual_Final_New_Boolean_KeyValuePair_2_TKey_TState_0;
        private static readonly IntPtr NativeMethodInfoPtr_Clear_Public_Virtual_Final_New_Void_0;
        private static readonly IntPtr NativeMethodInfoPtr_Contains_Public_Virtual_Final_New_Boolean_KeyValuePair_2_TKey_TState_0;
        private static readonly IntPtr NativeMethodInfoPtr_ContainsKey_Public_Virtual_Final_New_Boolean_TKey_0;
        private static readonly IntPtr NativeMethodInfoPtr_GetEnumerator_Public_Virtual_Final_New_IEnumerator_1_KeyValuePair_2_TKey_TState_0;
        private static readonly IntPtr NativeMethodInfoPtr_System_Collections_IEnumerable_GetEnumerator_Private_Virtual_Final_New_IEnumerator_0;
        private static readonly IntPtr NativeMethodInfoPtr_CopyTo_Public_Virtual_Final_New_Void_Il2CppReferenceArray_1_KeyValuePair_2_TKey_TState_Int32_0;
        private static readonly IntPtr NativeMethodInfoPtr_get_IsReadOnly_Private_Virtual_Final_New_get_Boolean_0;
        private static readonly IntPtr NativeMethodInfoPtr_GetState_Public_TState_TKey_0;
        private static readonly IntPtr NativeMethodInfoPtr_AddRange_Public_Void_Il2CppArrayBase_1_TKey_Il2CppArrayBase_1_TState_0;
        private static readonly IntPtr NativeMethodInfoPtr_SetFakeKey_Public_Void_TKey_0;
        private static readonly IntPtr NativeMethodInfoPtr_ToString_Public_Virtual_String_0;
        /// <summary>
        /// Native auto-property holding the state dictionary. The getter and setter call the native
        /// accessors instead of touching the backing field, so any logic in those accessors still
        /// runs.
        /// </summary>
        public unsafe Il2CppSystem.Collections.Generic.IDictionary<TKey, TState> Dictionary
        {
            [CallerCount(0)]
            get
            {
                // This call runs only for its null check on the wrapper; its result is thrown
                // away, and the pointer is fetched again for the invoke.
                IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                // The runtime writes a native exception pointer here if the call throws, and
                // leaves it at zero on success.
                IntPtr exc = default(IntPtr);
                // The getter takes no parameters, so the argument array is null.
                IntPtr ptr = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_get_Dictionary_Public_get_IDictionary_2_TKey_TState_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)null, ref exc);
                // If exc is non-zero this raises a managed exception, so ptr is never read after a
                // native throw.
                Il2CppException.RaiseExceptionIfNecessary(exc);
                Il2CppSystem.Collections.Generic.IDictionary<TKey, TState> result;
                // A zero return means the native property was null; it is mapped to a managed null
                // rather than wrapped.
                if (ptr == IntPtr.Zero)
                {
                    result = null;
                }
                else
                {
                    // The object pool returns a managed wrapper for the native pointer, so
                    // repeated reads of the same dictionary go through the pool rather than always
                    // building new wrappers.
                    result = Il2CppObjectPool.Get<Il2CppSystem.Collections.Generic.IDictionary<TKey, TState>>(ptr);
                }
                return result;
            }
            [CallerCount(0)]
            set
            {
                // Checks that this wrapper points at a live native object before the argument is
                // marshalled.
                IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                IntPtr exc = default(IntPtr);
                // One slot for the single parameter. The runtime reads arguments from this array
                // of pointers in declaration order.
                IntPtr* intPtr = stackalloc IntPtr[1];
                *intPtr = IL2CPP.Il2CppObjectBaseToPtr(value);
                // The value is converted with the non-throwing Il2CppObjectBaseToPtr, so assigning
                // null passes a zero pointer to the native setter.
                IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_set_Dictionary_Public_set_Void_IDictionary_2_TKey_TState_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)intPtr, ref exc);
                Il2CppException.RaiseExceptionIfNecessary(exc);
            }
        }

        /// <summary>
        /// Gets the key of the current state from the native getter.
        /// </summary>
        public virtual unsafe TKey CurrentKey
        {
            [CallerCount(0)]
            [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 724245, XrefRangeEnd = 724246, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
            get
            {
                // Fails early if the wrapper has no native object behind it.
                IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                IntPtr exc = default(IntPtr);
                IntPtr ptr = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_get_CurrentKey_Public_Virtual_Final_New_get_TKey_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)null, ref exc);
                Il2CppException.RaiseExceptionIfNecessary(exc);
                // The return is treated as an object reference (not a field address). When TKey is
                // a value type it arrives boxed and is unboxed here, and a reference-type key
                // comes back as a wrapper or null.
                return IL2CPP.PointerToValueGeneric<TKey>(ptr, false, true);
            }
        }

        /// <summary>
        /// Gets the previous key from the native getter, marshalled the same way as CurrentKey.
        /// </summary>
        public virtual unsafe TKey PreviousKey
        {
            [CallerCount(0)]
            get
            {
                IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                IntPtr exc = default(IntPtr);
                IntPtr ptr = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_get_PreviousKey_Public_Virtual_Final_New_get_TKey_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)null, ref exc);
                Il2CppException.RaiseExceptionIfNecessary(exc);
                // A boxed value-type key is unboxed here; a reference-type key is wrapped, or null
                // if the pointer is zero.
                return IL2CPP.PointerToValueGeneric<TKey>(ptr, false, true);
            }
        }

        /// <summary>
        /// Gets the next key from the native getter, marshalled the same way as CurrentKey.
        /// </summary>
        public virtual unsafe TKey NextKey
        {
            [CallerCount(0)]
            get
            {
                IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                IntPtr exc = default(IntPtr);
                IntPtr ptr = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_get_NextKey_Public_Virtual_Final_New_get_TKey_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)null, ref exc);
                Il2CppException.RaiseExceptionIfNecessary(exc);
                // The same return conversion as CurrentKey, so both value-type and reference-type
                // keys are handled.
                return IL2CPP.PointerToValueGeneric<TKey>(ptr, false, true);
            }
        }

        /// <summary>
        /// Builds a new native machine in two steps. The chained this(pointer) call allocates a
        /// bare object of the closed class, and the body then runs the native parameterless
        /// constructor on it. Without the body the object would exist, but its native constructor
        /// logic would never run.
        /// </summary>
        [CallerCount(0)]
        [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 724246, XrefRangeEnd = 724248, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
        public unsafe StateMachine()
            : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<StateMachine<TKey, TState>>.NativeClassPtr))
        {
            // The runtime fills this if the native constructor throws. The check below then fails
            // the managed constructor too.
            IntPtr exc = default(IntPtr);
            IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Public_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)null, ref exc);
            Il2CppException.RaiseExceptionIfNecessary(exc);
        }

        /// <summary>
        /// Allocates the native object, then runs the native constructor that takes a dictionary. A
        /// null dictionary reaches it as a zero pointer.
        /// </summary>
        [CallerCount(0)]
        public unsafe StateMachine(Il2CppSystem.Collections.Generic.IDictionary<TKey, TState> dictionary)
            : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<StateMachine<TKey, TState>>.NativeClassPtr))
        {
            // The runtime fills this if the native constructor throws.
            IntPtr exc = default(IntPtr);
            // A single argument slot for the dictionary pointer.
            IntPtr* intPtr = stackalloc IntPtr[1];
            *intPtr = IL2CPP.Il2CppObjectBaseToPtr(dictionary);
            IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Public_Void_IDictionary_2_TKey_TState_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)intPtr, ref exc);
            Il2CppException.RaiseExceptionIfNecessary(exc);
        }

        /// <summary>
        /// The native method is resolved on the object's actual class before the call. If the
        /// object is a subclass such as WithDefault, its override runs, which matches managed
        /// virtual dispatch.
        /// </summary>
        [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 724260, XrefRangeEnd = 724281, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
        [CallerCount(0)]
        public override unsafe void InitializeAfterDeserialize()
        {
            IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr exc = default(IntPtr);
            // il2cpp_object_get_virtual_method maps the base method handle to the override in the
            // object's vtable. The resolved method is then invoked with no arguments.
            IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), NativeMethodInfoPtr_InitializeAfterDeserialize_Public_Virtual_Void_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)null, ref exc);
            Il2CppException.RaiseExceptionIfNecessary(exc);
        }

        /// <summary>
        /// Collection of keys reported by the native getter, wrapped through the object pool.
        /// </summary>
        public virtual unsafe Il2CppSystem.Collections.Generic.ICollection<TKey> Keys
        {
            [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 724324, XrefRangeEnd = 724327, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
            [CallerCount(0)]
            get
            {
                IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                IntPtr exc = default(IntPtr);
                IntPtr ptr = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_get_Keys_Public_Virtual_Final_New_get_ICollection_1_TKey_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)null, ref exc);
                Il2CppException.RaiseExceptionIfNecessary(exc);
                Il2CppSystem.Collections.Generic.ICollection<TKey> result;
                // A zero pointer becomes a managed null instead of a wrapper around nothing.
                if (ptr == IntPtr.Zero)
                {
                    result = null;
                }
                else
                {
                    result = Il2CppObjectPool.Get<Il2CppSystem.Collections.Generic.ICollection<TKey>>(ptr);
                }
                return result;
            }
        }

        /// <summary>
        /// Collection of states reported by the native getter, wrapped through the object pool.
        /// </summary>
        public virtual unsafe Il2CppSystem.Collections.Generic.ICollection<TState> Values
        {
            [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 724327, XrefRangeEnd = 724330, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
            [CallerCount(0)]
            get
            {
                IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                IntPtr exc = default(IntPtr);
                IntPtr ptr = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_get_Values_Public_Virtual_Final_New_get_ICollection_1_TState_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)null, ref exc);
                Il2CppException.RaiseExceptionIfNecessary(exc);
                Il2CppSystem.Collections.Generic.ICollection<TState> result;
                // A zero pointer becomes a managed null.
                if (ptr == IntPtr.Zero)
                {
                    result = null;
                }
                else
                {
                    result = Il2CppObjectPool.Get<Il2CppSystem.Collections.Generic.ICollection<TState>>(ptr);
                }
                return result;
            }
        }

        /// <summary>
        /// Number of entries reported by the native getter.
        /// </summary>
        public virtual unsafe int Count
        {
            [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 724330, XrefRangeEnd = 724333, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
            [CallerCount(0)]
            get
            {
                IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                IntPtr exc = default(IntPtr);
                IntPtr ptr = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_get_Count_Public_Virtual_Final_New_get_Int32_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)null, ref exc);
                Il2CppException.RaiseExceptionIfNecessary(exc);
                // The runtime returns the int boxed, so the value is unboxed and read through an
                // int pointer. A native count of 3 arrives as a boxed 3 and is returned as 3.
                return *(int*)IL2CPP.il2cpp_object_unbox(ptr);
            }
        }

        /// <summary>
        /// Adds a key and state given as one pair.
        /// </summary>
        [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 724335, XrefRangeEnd = 724338, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
        [CallerCount(0)]
        public virtual unsafe void Add(Il2CppSystem.Collections.Generic.KeyValuePair<TKey, TState> item)
        {
            // The null check runs before the pair is unboxed.
            IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr exc = default(IntPtr);
            // One slot for the pair argument.
            IntPtr* intPtr = stackalloc IntPtr[1];
            *intPtr = IL2CPP.il2cpp_object_unbox(IL2CPP.Il2CppObjectBaseToPtrNotNull(item));
            // Value-type arguments go to runtime_invoke as a pointer to their raw data, so the
            // pair wrapper is first unboxed to the address of its fields.
            IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_Add_Public_Virtual_Final_New_Void_KeyValuePair_2_TKey_TState_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)intPtr, ref exc);
            Il2CppException.RaiseExceptionIfNecessary(exc);
        }

        /// <summary>
        /// Removes the given pair. The pair is marshalled by its unboxed data address, like Add.
        /// </summary>
        [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 724341, XrefRangeEnd = 724344, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
        [CallerCount(0)]
        public virtual unsafe bool Remove(Il2CppSystem.Collections.Generic.KeyValuePair<TKey, TState> item)
        {
            IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr exc = default(IntPtr);
            IntPtr* intPtr = stackalloc IntPtr[1];
            *intPtr = IL2CPP.il2cpp_object_unbox(IL2CPP.Il2CppObjectBaseToPtrNotNull(item));
            // The pair is passed as an unboxed data pointer because the parameter is a value type.
            IntPtr ptr = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_Remove_Public_Virtual_Final_New_Boolean_KeyValuePair_2_TKey_TState_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)intPtr, ref exc);
            Il2CppException.RaiseExceptionIfNecessary(exc);
            // The bool result is returned boxed and is read back through its unboxed address.
            return *(bool*)IL2CPP.il2cpp_object_unbox(ptr);
        }

        /// <summary>
        /// Asks the native machine to remove all entries. There are no arguments and no result.
        /// </summary>
        [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 724344, XrefRangeEnd = 724347, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
        [CallerCount(0)]
        public virtual unsafe void Clear()
        {
            IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr exc = default(IntPtr);
            IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_Clear_Public_Virtual_Final_New_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)null, ref exc);
            Il2CppException.RaiseExceptionIfNecessary(exc);
        }

        /// <summary>
        /// Checks whether the given pair is present, marshalling the pair like Add and unboxing the
        /// bool result.
        /// </summary>
        [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 724347, XrefRangeEnd = 724350, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
        [CallerCount(0)]
        public virtual unsafe bool Contains(Il2CppSystem.Collections.Generic.KeyValuePair<TKey, TState> item)
        {
            IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr exc = default(IntPtr);
            IntPtr* intPtr = stackalloc IntPtr[1];
            *intPtr = IL2CPP.il2cpp_object_unbox(IL2CPP.Il2CppObjectBaseToPtrNotNull(item));
            // The pair goes in as the address of its unboxed data.
            IntPtr ptr = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_Contains_Public_Virtual_Final_New_Boolean_KeyValuePair_2_TKey_TState_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)intPtr, ref exc);
            Il2CppException.RaiseExceptionIfNecessary(exc);
            return *(bool*)IL2CPP.il2cpp_object_unbox(ptr);
        }

        /// <summary>
        /// Gets an enumerator over key–state pairs from the native method, wrapped through the
        /// object pool.
        /// </summary>
        [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 724353, XrefRangeEnd = 724356, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
        [CallerCount(0)]
        public virtual unsafe Il2CppSystem.Collections.Generic.IEnumerator<Il2CppSystem.Collections.Generic.KeyValuePair<TKey, TState>> GetEnumerator()
        {
            IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr exc = default(IntPtr);
            IntPtr ptr = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_GetEnumerator_Public_Virtual_Final_New_IEnumerator_1_KeyValuePair_2_TKey_TState_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)null, ref exc);
            Il2CppException.RaiseExceptionIfNecessary(exc);
            Il2CppSystem.Collections.Generic.IEnumerator<Il2CppSystem.Collections.Generic.KeyValuePair<TKey, TState>> result;
            // A zero pointer becomes a managed null instead of an enumerator wrapper.
            if (ptr == IntPtr.Zero)
            {
                result = null;
            }
            else
            {
                result = Il2CppObjectPool.Get<Il2CppSystem.Collections.Generic.IEnumerator<Il2CppSystem.Collections.Generic.KeyValuePair<TKey, TState>>>(ptr);
            }
            return result;
        }

        /// <summary>
        /// Exposes the native explicit implementation of the non-generic GetEnumerator, which is
        /// private on the native side, as a public managed method.
        /// </summary>
        [CallerCount(0)]
        public virtual unsafe Il2CppSystem.Collections.IEnumerator System_Collections_IEnumerable_GetEnumerator()
        {
            IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr exc = default(IntPtr);
            IntPtr ptr = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_System_Collections_IEnumerable_GetEnumerator_Private_Virtual_Final_New_IEnumerator_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)null, ref exc);
            Il2CppException.RaiseExceptionIfNecessary(exc);
            Il2CppSystem.Collections.IEnumerator result;
            // A zero pointer becomes a managed null.
            if (ptr == IntPtr.Zero)
            {
                result = null;
            }
            else
            {
                result = Il2CppObjectPool.Get<Il2CppSystem.Collections.IEnumerator>(ptr);
            }
            return result;
        }

        /// <summary>
        /// Exposes the native private read-only flag as a public property.
        /// </summary>
        public virtual unsafe bool IsReadOnly
        {
            [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 724358, XrefRangeEnd = 724361, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
            [CallerCount(0)]
            get
            {
                IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                IntPtr exc = default(IntPtr);
                IntPtr ptr = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_get_IsReadOnly_Private_Virtual_Final_New_get_Boolean_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)null, ref exc);
                Il2CppException.RaiseExceptionIfNecessary(exc);
                // Unboxes the returned bool.
                return *(bool*)IL2CPP.il2cpp_object_unbox(ptr);
            }
        }

        /// <summary>
        /// Passes the key array and the state array to the native AddRange as two separate
        /// arguments. Any pairing or length checks happen on the native side.
        /// </summary>
        [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 724361, XrefRangeEnd = 724366, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
        [CallerCount(0)]
        public unsafe void AddRange(Il2CppArrayBase<TKey> keys, Il2CppArrayBase<TState> states)
        {
            IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr exc = default(IntPtr);
            // Two slots, keys first and then states, in the native parameter order.
            IntPtr* intPtr = stackalloc IntPtr[2];
            *intPtr = IL2CPP.Il2CppObjectBaseToPtr(keys);
            intPtr[1] = IL2CPP.Il2CppObjectBaseToPtr(states);
            // Null arrays are passed as zero pointers because the conversion used here does not
            // throw.
            IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_AddRange_Public_Void_Il2CppArrayBase_1_TKey_Il2CppArrayBase_1_TState_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)intPtr, ref exc);
            Il2CppException.RaiseExceptionIfNecessary(exc);
        }

        /// <summary>
        /// The object's own override is resolved before the call, like InitializeAfterDeserialize.
        /// The native string result is then converted to a managed string.
        /// </summary>
        [CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 724367, XrefRangeEnd = 724374, MetadataInitTokenRva = 0L, MetadataInitFlagRva = 0L)]
        [CallerCount(0)]
        public override unsafe string ToString()
        {
            IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr exc = default(IntPtr);
            IntPtr ptr = IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), NativeMethodInfoPtr_ToString_Public_Virtual_String_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)null, ref exc);
            Il2CppException.RaiseExceptionIfNecessary(exc);
            // A zero string pointer gives a managed null.
            return IL2CPP.Il2CppStringToManaged(ptr);
        }

        /// <summary>
        /// Allocates the native machine, then runs the native constructor that takes an initial key
        /// and state.
        /// </summary>
        [CallerCount(0)]
        public unsafe StateMachine(TKey key, TState state)
            : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<StateMachine<TKey, TState>>.NativeClassPtr))
        {
            // The runtime fills this if the native constructor throws.
            IntPtr exc = default(IntPtr);
            // There are two argument slots. The key is marshalled three ways: a value-type key is
            // passed as the address of this local copy, which stays valid until the invoke
            // returns; a string is copied into a new native string; anything else is cast to
            // Il2CppObjectBase, so a key of any other managed type throws InvalidCastException.
            IntPtr* intPtr = stackalloc IntPtr[2];
            *intPtr = typeof(TKey).IsValueType ? (IntPtr)(&key) : typeof(TKey) == typeof(string) ? IL2CPP.ManagedStringToIl2Cpp((string)(object)key) : IL2CPP.Il2CppObjectBaseToPtr((Il2CppObjectBase)(object)key);
            // TState is limited to classes, so the state is always cast to an interop object. A
            // null state is passed as a zero pointer.
            intPtr[1] = IL2CPP.Il2CppObjectBaseToPtr((Il2CppObjectBase)(object)state);
            IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Public_Void_TKey_TState_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)intPtr, ref exc);
            Il2CppException.RaiseExceptionIfNecessary(exc);
        }

        /// <summary>
        /// Allocates the native machine and runs the native constructor that takes a dictionary, a
        /// key and a state.
        /// </summary>
        [CallerCount(0)]
        public unsafe StateMachine(Il2CppSystem.Collections.Generic.IDictionary<TKey, TState> dictionary, TKey key, TState state)
            : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<StateMachine<TKey, TState>>.NativeClassPtr))
        {
            // The runtime fills this if the native constructor throws.
            IntPtr exc = default(IntPtr);
            // Three slots in native parameter order: dictionary, key, state.
            IntPtr* intPtr = stackalloc IntPtr[3];
            *intPtr = IL2CPP.Il2CppObjectBaseToPtr(dictionary);
            // The key uses the same three-way marshalling as the other constructors.
            intPtr[1] = typeof(TKey).IsValueType ? (IntPtr)(&key) : typeof(TKey) == typeof(string) ? IL2CPP.ManagedStringToIl2Cpp((string)(object)key) : IL2CPP.Il2CppObjectBaseToPtr((Il2CppObjectBase)(object)key);
            intPtr[2] = IL2CPP.Il2CppObjectBaseToPtr((Il2CppObjectBase)(object)state);
            IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Public_Void_IDictionary_2_TKey_TState_TKey_TState_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)intPtr, ref exc);
            Il2CppException.RaiseExceptionIfNecessary(exc);
        }

        /// <summary>
        /// Invokes the native TrySetState overload with a key and a state, and returns its bool
        /// result.
        /// </summary>
        [CallerCount(0)]
        public unsafe bool TrySetState(TKey key, TState state)
        {
            IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr exc = default(IntPtr);
            // Two slots, key then state.
            IntPtr* intPtr = stackalloc IntPtr[2];
            *intPtr = typeof(TKey).IsValueType ? (IntPtr)(&key) : typeof(TKey) == typeof(string) ? IL2CPP.ManagedStringToIl2Cpp((string)(object)key) : IL2CPP.Il2CppObjectBaseToPtr((Il2CppObjectBase)(object)key);
            intPtr[1] = IL2CPP.Il2CppObjectBaseToPtr((Il2CppObjectBase)(object)state);
            IntPtr ptr = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_TrySetState_Public_Boolean_TKey_TState_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)intPtr, ref exc);
            Il2CppException.RaiseExceptionIfNecessary(exc);
            // The bool result is returned boxed and unboxed here.
            return *(bool*)IL2CPP.il2cpp_object_unbox(ptr);
        }

        /// <summary>
        /// Invokes the native TrySetState overload that takes only a key. It returns a state
        /// instead of a bool.
        /// </summary>
        [CallerCount(0)]
        public unsafe TState TrySetState(TKey key)
        {
            IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr exc = default(IntPtr);
            // One slot, for the key only.
            IntPtr* intPtr = stackalloc IntPtr[1];
            *intPtr = typeof(TKey).IsValueType ? (IntPtr)(&key) : typeof(TKey) == typeof(string) ? IL2CPP.ManagedStringToIl2Cpp((string)(object)key) : IL2CPP.Il2CppObjectBaseToPtr((Il2CppObjectBase)(object)key);
            IntPtr ptr = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_TrySetState_Public_TState_TKey_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)intPtr, ref exc);
            Il2CppException.RaiseExceptionIfNecessary(exc);
            // The returned object pointer is wrapped as TState, and a zero pointer gives null.
            return IL2CPP.PointerToValueGeneric<TState>(ptr, false, true);
        }

        /// <summary>
        /// Exposes the native explicit interface implementation of TrySetState. It returns the
        /// result as a plain Il2CppSystem.Object rather than TState.
        /// </summary>
        [CallerCount(0)]
        public virtual unsafe Il2CppSystem.Object Animancer_FSM_IKeyedStateMachine_TKey__TrySetState(TKey key)
        {
            IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr exc = default(IntPtr);
            // One slot for the marshalled key.
            IntPtr* intPtr = stackalloc IntPtr[1];
            *intPtr = typeof(TKey).IsValueType ? (IntPtr)(&key) : typeof(TKey) == typeof(string) ? IL2CPP.ManagedStringToIl2Cpp((string)(object)key) : IL2CPP.Il2CppObjectBaseToPtr((Il2CppObjectBase)(object)key);
            IntPtr ptr = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_Animancer_FSM_IKeyedStateMachine_TKey__TrySetState_Private_Virtual_Final_New_Object_TKey_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)intPtr, ref exc);
            Il2CppException.RaiseExceptionIfNecessary(exc);
            // A zero result gives null; otherwise the result is wrapped as a plain object, with no
            // cast to TState.
            return (ptr == IntPtr.Zero) ? null : Il2CppObjectPool.Get<Il2CppSystem.Object>(ptr);
        }

        /// <summary>
        /// Invokes the native TryResetState overload with a key and a state, and returns its bool
        /// result.
        /// </summary>
        [CallerCount(0)]
        public unsafe bool TryResetState(TKey key, TState state)
        {
            IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr exc = default(IntPtr);
            // Two slots, key then state.
            IntPtr* intPtr = stackalloc IntPtr[2];
            *intPtr = typeof(TKey).IsValueType ? (IntPtr)(&key) : typeof(TKey) == typeof(string) ? IL2CPP.ManagedStringToIl2Cpp((string)(object)key) : IL2CPP.Il2CppObjectBaseToPtr((Il2CppObjectBase)(object)key);
            intPtr[1] = IL2CPP.Il2CppObjectBaseToPtr((Il2CppObjectBase)(object)state);
            IntPtr ptr = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_TryResetState_Public_Boolean_TKey_TState_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)intPtr, ref exc);
            Il2CppException.RaiseExceptionIfNecessary(exc);
            // Unboxes the returned bool.
            return *(bool*)IL2CPP.il2cpp_object_unbox(ptr);
        }

        /// <summary>
        /// Invokes the native TryResetState overload that takes only a key, and returns the
        /// resulting state.
        /// </summary>
        [CallerCount(0)]
        public unsafe TState TryResetState(TKey key)
        {
            IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr exc = default(IntPtr);
            // One slot for the key.
            IntPtr* intPtr = stackalloc IntPtr[1];
            *intPtr = typeof(TKey).IsValueType ? (IntPtr)(&key) : typeof(TKey) == typeof(string) ? IL2CPP.ManagedStringToIl2Cpp((string)(object)key) : IL2CPP.Il2CppObjectBaseToPtr((Il2CppObjectBase)(object)key);
            IntPtr ptr = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_TryResetState_Public_TState_TKey_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)intPtr, ref exc);
            Il2CppException.RaiseExceptionIfNecessary(exc);
            // The state pointer is wrapped as TState, or null when it is zero.
            return IL2CPP.PointerToValueGeneric<TState>(ptr, false, true);
        }

        /// <summary>
        /// Exposes the native explicit interface implementation of TryResetState, typed as a plain
        /// object.
        /// </summary>
        [CallerCount(0)]
        public virtual unsafe Il2CppSystem.Object Animancer_FSM_IKeyedStateMachine_TKey__TryResetState(TKey key)
        {
            IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr exc = default(IntPtr);
            IntPtr* intPtr = stackalloc IntPtr[1];
            *intPtr = typeof(TKey).IsValueType ? (IntPtr)(&key) : typeof(TKey) == typeof(string) ? IL2CPP.ManagedStringToIl2Cpp((string)(object)key) : IL2CPP.Il2CppObjectBaseToPtr((Il2CppObjectBase)(object)key);
            IntPtr ptr = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_Animancer_FSM_IKeyedStateMachine_TKey__TryResetState_Private_Virtual_Final_New_Object_TKey_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)intPtr, ref exc);
            Il2CppException.RaiseExceptionIfNecessary(exc);
            // A zero pointer gives null; otherwise the result is wrapped as Il2CppSystem.Object.
            return (ptr == IntPtr.Zero) ? null : Il2CppObjectPool.Get<Il2CppSystem.Object>(ptr);
        }

        /// <summary>
        /// Invokes the native ForceSetState overload with a key and a state. There is no result to
        /// read.
        /// </summary>
        [CallerCount(0)]
        public unsafe void ForceSetState(TKey key, TState state)
        {
            IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr exc = default(IntPtr);
            // Two slots, key then state.
            IntPtr* intPtr = stackalloc IntPtr[2];
            *intPtr = typeof(TKey).IsValueType ? (IntPtr)(&key) : typeof(TKey) == typeof(string) ? IL2CPP.ManagedStringToIl2Cpp((string)(object)key) : IL2CPP.Il2CppObjectBaseToPtr((Il2CppObjectBase)(object)key);
            intPtr[1] = IL2CPP.Il2CppObjectBaseToPtr((Il2CppObjectBase)(object)state);
            IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_ForceSetState_Public_Void_TKey_TState_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)intPtr, ref exc);
            Il2CppException.RaiseExceptionIfNecessary(exc);
        }

        /// <summary>
        /// Invokes the native ForceSetState overload that takes only a key, and returns the
        /// resulting state.
        /// </summary>
        [CallerCount(0)]
        public unsafe TState ForceSetState(TKey key)
        {
            IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr exc = default(IntPtr);
            IntPtr* intPtr = stackalloc IntPtr[1];
            *intPtr = typeof(TKey).IsValueType ? (IntPtr)(&key) : typeof(TKey) == typeof(string) ? IL2CPP.ManagedStringToIl2Cpp((string)(object)key) : IL2CPP.Il2CppObjectBaseToPtr((Il2CppObjectBase)(object)key);
            IntPtr ptr = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_ForceSetState_Public_TState_TKey_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)intPtr, ref exc);
            Il2CppException.RaiseExceptionIfNecessary(exc);
            // The state pointer is wrapped as TState, or null when it is zero.
            return IL2CPP.PointerToValueGeneric<TState>(ptr, false, true);
        }

        /// <summary>
        /// Exposes the native explicit interface implementation of ForceSetState, typed as a plain
        /// object.
        /// </summary>
        [CallerCount(0)]
        public virtual unsafe Il2CppSystem.Object Animancer_FSM_IKeyedStateMachine_TKey__ForceSetState(TKey key)
        {
            IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr exc = default(IntPtr);
            IntPtr* intPtr = stackalloc IntPtr[1];
            *intPtr = typeof(TKey).IsValueType ? (IntPtr)(&key) : typeof(TKey) == typeof(string) ? IL2CPP.ManagedStringToIl2Cpp((string)(object)key) : IL2CPP.Il2CppObjectBaseToPtr((Il2CppObjectBase)(object)key);
            IntPtr ptr = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_Animancer_FSM_IKeyedStateMachine_TKey__ForceSetState_Private_Virtual_Final_New_Object_TKey_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)intPtr, ref exc);
            Il2CppException.RaiseExceptionIfNecessary(exc);
            // A zero pointer gives null.
            return (ptr == IntPtr.Zero) ? null : Il2CppObjectPool.Get<Il2CppSystem.Object>(ptr);
        }

        /// <summary>
        /// The indexer forwards both reads and writes to the native accessors, so whatever the
        /// native side does for a missing key is what the caller sees.
        /// </summary>
        public virtual unsafe TState this[TKey key]
        {
            [CallerCount(0)]
            get
            {
                IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                IntPtr exc = default(IntPtr);
                // The getter uses one slot, for the key.
                IntPtr* intPtr = stackalloc IntPtr[1];
                *intPtr = typeof(TKey).IsValueType ? (IntPtr)(&key) : typeof(TKey) == typeof(string) ? IL2CPP.ManagedStringToIl2Cpp((string)(object)key) : IL2CPP.Il2CppObjectBaseToPtr((Il2CppObjectBase)(object)key);
                IntPtr ptr = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_get_Item_Public_Virtual_Final_New_get_TState_TKey_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)intPtr, ref exc);
                Il2CppException.RaiseExceptionIfNecessary(exc);
                // The state pointer is wrapped as TState, or null when it is zero.
                return IL2CPP.PointerToValueGeneric<TState>(ptr, false, true);
            }
            [CallerCount(0)]
            set
            {
                IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                IntPtr exc = default(IntPtr);
                // The setter uses two slots: the key first, then the new state in value.
                IntPtr* intPtr = stackalloc IntPtr[2];
                *intPtr = typeof(TKey).IsValueType ? (IntPtr)(&key) : typeof(TKey) == typeof(string) ? IL2CPP.ManagedStringToIl2Cpp((string)(object)key) : IL2CPP.Il2CppObjectBaseToPtr((Il2CppObjectBase)(object)key);
                // A null state is passed as a zero pointer.
                intPtr[1] = IL2CPP.Il2CppObjectBaseToPtr((Il2CppObjectBase)(object)value);
                IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_set_Item_Public_Virtual_Final_New_set_Void_TKey_TState_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)intPtr, ref exc);
                Il2CppException.RaiseExceptionIfNecessary(exc);
            }
        }

        /// <summary>
        /// The out parameter crosses the boundary through a local slot whose address is passed as
        /// the second argument. The native method writes the state's object pointer into it.
        /// </summary>
        [CallerCount(0)]
        public virtual unsafe bool TryGetValue(TKey key, out TState value)
        {
            IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr exc = default(IntPtr);
            // Starts at zero, so if the native call writes nothing, the out value comes back as
            // the default.
            IntPtr slot = IntPtr.Zero;
            IntPtr* intPtr = stackalloc IntPtr[2];
            *intPtr = typeof(TKey).IsValueType ? (IntPtr)(&key) : typeof(TKey) == typeof(string) ? IL2CPP.ManagedStringToIl2Cpp((string)(object)key) : IL2CPP.Il2CppObjectBaseToPtr((Il2CppObjectBase)(object)key);
            // Passes a pointer to the slot, which makes the slot a by-ref argument for the native
            // method.
            intPtr[1] = (IntPtr)(&slot);
            IntPtr ptr = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_TryGetValue_Public_Virtual_Final_New_Boolean_TKey_byref_TState_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)intPtr, ref exc);
            Il2CppException.RaiseExceptionIfNecessary(exc);
            // Reads the slot as a field location (isFieldPointer true, not boxed). A zero slot
            // gives null; otherwise the pointer is wrapped as TState.
            value = IL2CPP.PointerToValueGeneric<TState>((IntPtr)(&slot), true, false);
            // The bool success result is unboxed separately from the out value.
            return *(bool*)IL2CPP.il2cpp_object_unbox(ptr);
        }

        /// <summary>
        /// Adds a key and state through the native Add.
        /// </summary>
        [CallerCount(0)]
        public virtual unsafe void Add(TKey key, TState state)
        {
            IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr exc = default(IntPtr);
            // Two slots, key then state.
            IntPtr* intPtr = stackalloc IntPtr[2];
            *intPtr = typeof(TKey).IsValueType ? (IntPtr)(&key) : typeof(TKey) == typeof(string) ? IL2CPP.ManagedStringToIl2Cpp((string)(object)key) : IL2CPP.Il2CppObjectBaseToPtr((Il2CppObjectBase)(object)key);
            intPtr[1] = IL2CPP.Il2CppObjectBaseToPtr((Il2CppObjectBase)(object)state);
            IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_Add_Public_Virtual_Final_New_Void_TKey_TState_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)intPtr, ref exc);
            Il2CppException.RaiseExceptionIfNecessary(exc);
        }

        /// <summary>
        /// Removes by key and returns the native bool result.
        /// </summary>
        [CallerCount(0)]
        public virtual unsafe bool Remove(TKey key)
        {
            IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr exc = default(IntPtr);
            // One slot for the key.
            IntPtr* intPtr = stackalloc IntPtr[1];
            *intPtr = typeof(TKey).IsValueType ? (IntPtr)(&key) : typeof(TKey) == typeof(string) ? IL2CPP.ManagedStringToIl2Cpp((string)(object)key) : IL2CPP.Il2CppObjectBaseToPtr((Il2CppObjectBase)(object)key);
            IntPtr ptr = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_Remove_Public_Virtual_Final_New_Boolean_TKey_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)intPtr, ref exc);
            Il2CppException.RaiseExceptionIfNecessary(exc);
            return *(bool*)IL2CPP.il2cpp_object_unbox(ptr);
        }

        /// <summary>
        /// Checks for a key and returns the native bool result.
        /// </summary>
        [CallerCount(0)]
        public virtual unsafe bool ContainsKey(TKey key)
        {
            IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr exc = default(IntPtr);
            // One slot for the key.
            IntPtr* intPtr = stackalloc IntPtr[1];
            *intPtr = typeof(TKey).IsValueType ? (IntPtr)(&key) : typeof(TKey) == typeof(string) ? IL2CPP.ManagedStringToIl2Cpp((string)(object)key) : IL2CPP.Il2CppObjectBaseToPtr((Il2CppObjectBase)(object)key);
            IntPtr ptr = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_ContainsKey_Public_Virtual_Final_New_Boolean_TKey_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)intPtr, ref exc);
            Il2CppException.RaiseExceptionIfNecessary(exc);
            return *(bool*)IL2CPP.il2cpp_object_unbox(ptr);
        }

        /// <summary>
        /// Copies pairs into a native reference array, starting at arrayIndex. Bounds checks and
        /// capacity checks happen on the native side.
        /// </summary>
        [CallerCount(0)]
        public virtual unsafe void CopyTo(Il2CppReferenceArray<Il2CppSystem.Collections.Generic.KeyValuePair<TKey, TState>> array, int arrayIndex)
        {
            IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr exc = default(IntPtr);
            // Two slots: the array pointer, then the index.
            IntPtr* intPtr = stackalloc IntPtr[2];
            *intPtr = IL2CPP.Il2CppObjectBaseToPtr(array);
            // The int parameter is passed by the address of its local copy, as runtime_invoke
            // expects for value types. An index of 2 is passed as a pointer to a stack int holding
            // 2.
            intPtr[1] = (IntPtr)(&arrayIndex);
            IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_CopyTo_Public_Virtual_Final_New_Void_Il2CppReferenceArray_1_KeyValuePair_2_TKey_TState_Int32_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)intPtr, ref exc);
            Il2CppException.RaiseExceptionIfNecessary(exc);
        }

        /// <summary>
        /// Invokes the native GetState with a key and returns the resulting state.
        /// </summary>
        [CallerCount(0)]
        public unsafe TState GetState(TKey key)
        {
            IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr exc = default(IntPtr);
            // One slot for the key.
            IntPtr* intPtr = stackalloc IntPtr[1];
            *intPtr = typeof(TKey).IsValueType ? (IntPtr)(&key) : typeof(TKey) == typeof(string) ? IL2CPP.ManagedStringToIl2Cpp((string)(object)key) : IL2CPP.Il2CppObjectBaseToPtr((Il2CppObjectBase)(object)key);
            IntPtr ptr = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_GetState_Public_TState_TKey_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)intPtr, ref exc);
            Il2CppException.RaiseExceptionIfNecessary(exc);
            // A zero pointer gives null; otherwise the pointer is wrapped as TState.
            return IL2CPP.PointerToValueGeneric<TState>(ptr, false, true);
        }

        /// <summary>
        /// Invokes the native SetFakeKey with the given key. There is no result.
        /// </summary>
        [CallerCount(0)]
        public unsafe void SetFakeKey(TKey key)
        {
            IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr exc = default(IntPtr);
            // One slot for the key.
            IntPtr* intPtr = stackalloc IntPtr[1];
            *intPtr = typeof(TKey).IsValueType ? (IntPtr)(&key) : typeof(TKey) == typeof(string) ? IL2CPP.ManagedStringToIl2Cpp((string)(object)key) : IL2CPP.Il2CppObjectBaseToPtr((Il2CppObjectBase)(object)key);
            IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_SetFakeKey_Public_Void_TKey_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)intPtr, ref exc);
            Il2CppException.RaiseExceptionIfNecessary(exc);
        }

        /// <summary>
        /// Runs once for each closed TKey and TState pair. It resolves the matching native class
        /// and every member handle before any wrapper member can be used.
        /// </summary>
        static StateMachine()
        {
            // Finds the open native type StateMachine`2 by assembly, namespace and name, and
            // builds runtime Type objects for TKey and TState from their registered class
            // pointers. It then closes the generic type over them and stores the resulting class
            // pointer. This only works if both type arguments are already registered with the
            // runtime.
            Il2CppClassPointerStore<StateMachine<TKey, TState>>.NativeClassPtr = IL2CPP.il2cpp_class_from_type(Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(IL2CPP.GetIl2CppClass("Animancer.FSM.dll", "Animancer.FSM", "StateMachine`2"))).MakeGenericType(new Il2CppReferenceArray<Il2CppSystem.Type>(new Il2CppSystem.Type[2]
            {
                Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<TKey>.NativeClassPtr)),
                Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<TState>.NativeClassPtr))
            })).TypeHandle.value);
            // Initializes the native class, including its static state, before any handle lookup
            // or instance creation.
            IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<StateMachine<TKey, TState>>.NativeClassPtr);
            // Fields are looked up by their native names. These must match the native field names
            // exactly, including the compiler-style backing-field name.
            NativeFieldInfoPtr__Dictionary_k__BackingField = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<StateMachine<TKey, TState>>.NativeClassPtr, "<Dictionary>k__BackingField");
            NativeFieldInfoPtr__CurrentKey = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<StateMachine<TKey, TState>>.NativeClassPtr, "_CurrentKey");
            // Methods are looked up by metadata token on the closed class. Each token must stay
            // paired with the field it fills, or a wrapper will invoke a different native method.
            NativeMethodInfoPtr_get_Dictionary_Public_get_IDictionary_2_TKey_TState_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StateMachine<TKey, TState>>.NativeClassPtr, 100663408);
            NativeMethodInfoPtr_set_Dictionary_Public_set_Void_IDictionary_2_TKey_TState_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StateMachine<TKey, TState>>.NativeClassPtr, 100663409);
            NativeMethodInfoPtr_get_CurrentKey_Public_Virtual_Final_New_get_TKey_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StateMachine<TKey, TState>>.NativeClassPtr, 100663410);
            NativeMethodInfoPtr_get_PreviousKey_Public_Virtual_Final_New_get_TKey_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StateMachine<TKey, TState>>.NativeClassPtr, 100663411);
            NativeMethodInfoPtr_get_NextKey_Public_Virtual_Final_New_get_TKey_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StateMachine<TKey, TState>>.NativeClassPtr, 100663412);
            NativeMethodInfoPtr__ctor_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StateMachine<TKey, TState>>.NativeClassPtr, 100663413);
            NativeMethodInfoPtr__ctor_Public_Void_IDictionary_2_TKey_TState_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StateMachine<TKey, TState>>.NativeClassPtr, 100663414);
            NativeMethodInfoPtr__ctor_Public_Void_TKey_TState_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StateMachine<TKey, TState>>.NativeClassPtr, 100663415);
            NativeMethodInfoPtr__ctor_Public_Void_IDictionary_2_TKey_TState_TKey_TState_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StateMachine<TKey, TState>>.NativeClassPtr, 100663416);
            NativeMethodInfoPtr_InitializeAfterDeserialize_Public_Virtual_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StateMachine<TKey, TState>>.NativeClassPtr, 100663417);
            NativeMethodInfoPtr_TrySetState_Public_Boolean_TKey_TState_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StateMachine<TKey, TState>>.NativeClassPtr, 100663418);
            NativeMethodInfoPtr_TrySetState_Public_TState_TKey_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StateMachine<TKey, TState>>.NativeClassPtr, 100663419);
            NativeMethodInfoPtr_Animancer_FSM_IKeyedStateMachine_TKey__TrySetState_Private_Virtual_Final_New_Object_TKey_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StateMachine<TKey, TState>>.NativeClassPtr, 100663420);
            NativeMethodInfoPtr_TryResetState_Public_Boolean_TKey_TState_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StateMachine<TKey, TState>>.NativeClassPtr, 100663421);
            NativeMethodInfoPtr_TryResetState_Public_TState_TKey_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StateMachine<TKey, TState>>.NativeClassPtr, 100663422);
            NativeMethodInfoPtr_Animancer_FSM_IKeyedStateMachine_TKey__TryResetState_Private_Virtual_Final_New_Object_TKey_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StateMachine<TKey, TState>>.NativeClassPtr, 100663423);
            NativeMethodInfoPtr_ForceSetState_Public_Void_TKey_TState_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StateMachine<TKey, TState>>.NativeClassPtr, 100663424);
            NativeMethodInfoPtr_ForceSetState_Public_TState_TKey_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StateMachine<TKey, TState>>.NativeClassPtr, 100663425);
            NativeMethodInfoPtr_Animancer_FSM_IKeyedStateMachine_TKey__ForceSetState_Private_Virtual_Final_New_Object_TKey_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StateMachine<TKey, TState>>.NativeClassPtr, 100663426);
            NativeMethodInfoPtr_get_Item_Public_Virtual_Final_New_get_TState_TKey_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StateMachine<TKey, TState>>.NativeClassPtr, 100663427);
            NativeMethodInfoPtr_set_Item_Public_Virtual_Final_New_set_Void_TKey_TState_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StateMachine<TKey, TState>>.NativeClassPtr, 100663428);
            NativeMethodInfoPtr_TryGetValue_Public_Virtual_Final_New_Boolean_TKey_byref_TState_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StateMachine<TKey, TState>>.NativeClassPtr, 100663429);
            NativeMethodInfoPtr_get_Keys_Public_Virtual_Final_New_get_ICollection_1_TKey_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StateMachine<TKey, TState>>.NativeClassPtr, 100663430);
            NativeMethodInfoPtr_get_Values_Public_Virtual_Final_New_get_ICollection_1_TState_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StateMachine<TKey, TState>>.NativeClassPtr, 100663431);
            NativeMethodInfoPtr_get_Count_Public_Virtual_Final_New_get_Int32_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StateMachine<TKey, TState>>.NativeClassPtr, 100663432);
            NativeMethodInfoPtr_Add_Public_Virtual_Final_New_Void_TKey_TState_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StateMachine<TKey, TState>>.NativeClassPtr, 100663433);
            NativeMethodInfoPtr_Add_Public_Virtual_Final_New_Void_KeyValuePair_2_TKey_TState_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StateMachine<TKey, TState>>.NativeClassPtr, 100663434);
            NativeMethodInfoPtr_Remove_Public_Virtual_Final_New_Boolean_TKey_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StateMachine<TKey, TState>>.NativeClassPtr, 100663435);
            NativeMethodInfoPtr_Remove_Public_Virtual_Final_New_Boolean_KeyValuePair_2_TKey_TState_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StateMachine<TKey, TState>>.NativeClassPtr, 100663436);
            NativeMethodInfoPtr_Clear_Public_Virtual_Final_New_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StateMachine<TKey, TState>>.NativeClassPtr, 100663437);
            NativeMethodInfoPtr_Contains_Public_Virtual_Final_New_Boolean_KeyValuePair_2_TKey_TState_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StateMachine<TKey, TState>>.NativeClassPtr, 100663438);
            NativeMethodInfoPtr_ContainsKey_Public_Virtual_Final_New_Boolean_TKey_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StateMachine<TKey, TState>>.NativeClassPtr, 100663439);
            NativeMethodInfoPtr_GetEnumerator_Public_Virtual_Final_New_IEnumerator_1_KeyValuePair_2_TKey_TState_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StateMachine<TKey, TState>>.NativeClassPtr, 100663440);
            NativeMethodInfoPtr_System_Collections_IEnumerable_GetEnumerator_Private_Virtual_Final_New_IEnumerator_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StateMachine<TKey, TState>>.NativeClassPtr, 100663441);
            NativeMethodInfoPtr_CopyTo_Public_Virtual_Final_New_Void_Il2CppReferenceArray_1_KeyValuePair_2_TKey_TState_Int32_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StateMachine<TKey, TState>>.NativeClassPtr, 100663442);
            NativeMethodInfoPtr_get_IsReadOnly_Private_Virtual_Final_New_get_Boolean_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StateMachine<TKey, TState>>.NativeClassPtr, 100663443);
            NativeMethodInfoPtr_GetState_Public_TState_TKey_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StateMachine<TKey, TState>>.NativeClassPtr, 100663444);
            NativeMethodInfoPtr_AddRange_Public_Void_Il2CppArrayBase_1_TKey_Il2CppArrayBase_1_TState_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StateMachine<TKey, TState>>.NativeClassPtr, 100663445);
            NativeMethodInfoPtr_SetFakeKey_Public_Void_TKey_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StateMachine<TKey, TState>>.NativeClassPtr, 100663446);
            NativeMethodInfoPtr_ToString_Public_Virtual_String_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StateMachine<TKey, TState>>.NativeClassPtr, 100663447);
        }

        /// <summary>
        /// Wraps an existing native object without allocating or constructing anything. The
        /// allocating constructors above chain through here after il2cpp_object_new.
        /// </summary>
        public StateMachine(IntPtr pointer)
            : base(pointer)
        {
        }

        /// <summary>
        /// Reads and writes the dictionary's backing field directly in native memory, so the
        /// Dictionary accessors' logic is skipped.
        /// </summary>
        public unsafe Il2CppSystem.Collections.Generic.IDictionary<TKey, TState> _Dictionary_k__BackingField
        {
            get
            {
                // The field address is the object's base pointer plus the field offset from the
                // runtime.
                IntPtr intPtr = (IntPtr)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__Dictionary_k__BackingField));
                // The field holds an object reference, so its pointer-sized contents are read
                // directly.
                IntPtr intPtr2 = *(IntPtr*)intPtr;
                Il2CppSystem.Collections.Generic.IDictionary<TKey, TState> result;
                // An empty field gives a managed null.
                if (intPtr2 == IntPtr.Zero)
                {
                    result = null;
                }
                else
                {
                    result = Il2CppObjectPool.Get<Il2CppSystem.Collections.Generic.IDictionary<TKey, TState>>(intPtr2);
                }
                return result;
            }
            set
            {
                // Throws for a null wrapper before any memory is written.
                IntPtr intPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                // The store goes through the GC write barrier so the collector tracks the new
                // reference. A null value writes a zero pointer.
                IL2CPP.il2cpp_gc_wbarrier_set_field(intPtr, (IntPtr)((byte*)intPtr + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__Dictionary_k__BackingField)), IL2CPP.Il2CppObjectBaseToPtr(value));
            }
        }

        /// <summary>
        /// Read-only, in-place view of the current-key field.
        /// </summary>
        public unsafe TKey _CurrentKey
        {
            get
            {
                // Field address is the object base plus the runtime-reported offset.
                IntPtr value = (IntPtr)((byte*)IL2CPP.Il2CppObjectBaseToPtrNotNull(this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr__CurrentKey));
                // Reads the value at that address as field storage (isFieldPointer true): a
                // value-type key is copied out of the field bytes, and a reference-type key is
                // read as a pointer and wrapped.
                return IL2CPP.PointerToValueGeneric<TKey>(value, true, false);
            }
        }
    }
}
