/*
 * Gives managed code access to native state machine extension methods and to one native static
 * string field. The static constructor initializes the native class and caches the field handle
 * and the open generic method infos. On the first call for a given TState, each extension method
 * closes its open method over TState's native class through CloseOverState and caches the result
 * in its own per-TState store class; later calls reuse it. Every call passes the state's native
 * pointer as the only argument with no instance, turns a native exception into a managed throw,
 * and then converts or unboxes the result.
 */
using System;

namespace Animancer.FSM
{
    /// <summary>Extension methods for state machines.</summary>
    public unsafe static class StateExtensions
    {
        /// <summary>
        /// Reads and writes the native static field on every access rather than caching it, so
        /// changes made on the native side are seen, and strings are converted between managed and
        /// native forms each time.
        /// </summary>
        public static string APIDocumentationURL
        {
            get
            {
                IntPtr value;
                // The field holds a native string pointer, which is copied into value and then
                // converted to a managed string.
                Il2CppInterop.Runtime.IL2CPP.il2cpp_field_static_get_value(NativeFieldInfoPtr_APIDocumentationURL, &value);
                return Il2CppInterop.Runtime.IL2CPP.Il2CppStringToManaged(value);
            }
            // The managed string is converted to a native string, and the pointer to that string
            // is written into the field.
            set => Il2CppInterop.Runtime.IL2CPP.il2cpp_field_static_set_value(NativeFieldInfoPtr_APIDocumentationURL, (void*)Il2CppInterop.Runtime.IL2CPP.ManagedStringToIl2Cpp(value));
        }

        static StateExtensions()
        {
            IntPtr nativeClassPtr = Il2CppInterop.Runtime.IL2CPP.GetIl2CppClass("Animancer.FSM.dll", "Animancer.FSM", "StateExtensions");
            // Runs the native class's static initializer before the field is resolved, so the
            // field has been initialized before the first read through APIDocumentationURL.
            Il2CppInterop.Runtime.IL2CPP.il2cpp_runtime_class_init(nativeClassPtr);
            NativeFieldInfoPtr_APIDocumentationURL = Il2CppInterop.Runtime.IL2CPP.GetIl2CppField(nativeClassPtr, "APIDocumentationURL");
            // Each of these is an open generic method and cannot be invoked until CloseOverState
            // binds it to a concrete TState.
            NativeMethodInfoPtr_GetPreviousState_Public_Static_TState_TState_0 = Il2CppInterop.Runtime.IL2CPP.GetIl2CppMethodByToken(nativeClassPtr, 100663396);
            NativeMethodInfoPtr_GetNextState_Public_Static_TState_TState_0 = Il2CppInterop.Runtime.IL2CPP.GetIl2CppMethodByToken(nativeClassPtr, 100663397);
            NativeMethodInfoPtr_IsCurrentState_Public_Static_Boolean_TState_0 = Il2CppInterop.Runtime.IL2CPP.GetIl2CppMethodByToken(nativeClassPtr, 100663398);
            NativeMethodInfoPtr_TryEnterState_Public_Static_Boolean_TState_0 = Il2CppInterop.Runtime.IL2CPP.GetIl2CppMethodByToken(nativeClassPtr, 100663399);
            NativeMethodInfoPtr_TryReEnterState_Public_Static_Boolean_TState_0 = Il2CppInterop.Runtime.IL2CPP.GetIl2CppMethodByToken(nativeClassPtr, 100663400);
            NativeMethodInfoPtr_ForceEnterState_Public_Static_Void_TState_0 = Il2CppInterop.Runtime.IL2CPP.GetIl2CppMethodByToken(nativeClassPtr, 100663401);
        }

        /// <summary>
        /// Closes a generic method over TState's native class, for the store of that TState.
        /// </summary>
        private static IntPtr CloseOverState<TState>(IntPtr method) =>
            Il2CppInterop.Runtime.IL2CPP.il2cpp_method_get_from_reflection(Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtrNotNull(new Il2CppSystem.Reflection.MethodInfo(Il2CppInterop.Runtime.IL2CPP.il2cpp_method_get_object(method, IntPtr.Zero)).MakeGenericMethod(new Il2CppInterop.Runtime.InteropTypes.Arrays.Il2CppReferenceArray<Il2CppSystem.Type>(new Il2CppSystem.Type[] { Il2CppSystem.Type.internal_from_handle(Il2CppInterop.Runtime.IL2CPP.il2cpp_class_get_type(Il2CppInterop.Runtime.Il2CppClassPointerStore<TState>.NativeClassPtr)) }))));

        /// <summary>
        /// Calls the native GetPreviousState for this state and turns the returned pointer back
        /// into a TState wrapper.
        /// </summary>
        [Il2CppInterop.Common.Attributes.CallerCount(0)]
        public static TState GetPreviousState<TState>(this TState state) where TState : class
        {
            // Zero means this TState's method has not been closed yet. The store class is generic,
            // so GetPreviousState<A> and GetPreviousState<B> keep separate pointers, and for each
            // TState the reflection work in CloseOverState runs only until a pointer has been
            // stored.
            if (MethodInfoStoreGeneric_GetPreviousState_Public_Static_TState_TState_0<TState>.Pointer == IntPtr.Zero)
                MethodInfoStoreGeneric_GetPreviousState_Public_Static_TState_TState_0<TState>.Pointer = CloseOverState<TState>(NativeMethodInfoPtr_GetPreviousState_Public_Static_TState_TState_0);
            IntPtr exception = default;
            // One slot per native parameter. The slot holds the state's native object pointer
            // itself, which is how il2cpp_runtime_invoke takes reference-type arguments.
            IntPtr* arguments = stackalloc IntPtr[1];
            // The cast through object lets any class TState reach Il2CppObjectBase. A TState that
            // does not derive from it throws InvalidCastException here.
            arguments[0] = Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtr((Il2CppInterop.Runtime.InteropTypes.Il2CppObjectBase)(object)state);
            // The method is static, so the instance argument is IntPtr.Zero.
            IntPtr result = Il2CppInterop.Runtime.IL2CPP.il2cpp_runtime_invoke(MethodInfoStoreGeneric_GetPreviousState_Public_Static_TState_TState_0<TState>.Pointer, IntPtr.Zero, (void**)arguments, ref exception);
            // A native exception reported through exception is rethrown here, before the result
            // pointer is used.
            Il2CppInterop.Runtime.Il2CppException.RaiseExceptionIfNecessary(exception);
            return Il2CppInterop.Runtime.IL2CPP.PointerToValueGeneric<TState>(result, false, true);
        }

        /// <summary>
        /// Works like GetPreviousState step for step, but calls the native GetNextState and caches
        /// it in its own store class.
        /// </summary>
        [Il2CppInterop.Common.Attributes.CallerCount(0)]
        public static TState GetNextState<TState>(this TState state) where TState : class
        {
            if (MethodInfoStoreGeneric_GetNextState_Public_Static_TState_TState_0<TState>.Pointer == IntPtr.Zero)
                MethodInfoStoreGeneric_GetNextState_Public_Static_TState_TState_0<TState>.Pointer = CloseOverState<TState>(NativeMethodInfoPtr_GetNextState_Public_Static_TState_TState_0);
            IntPtr exception = default;
            IntPtr* arguments = stackalloc IntPtr[1];
            arguments[0] = Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtr((Il2CppInterop.Runtime.InteropTypes.Il2CppObjectBase)(object)state);
            IntPtr result = Il2CppInterop.Runtime.IL2CPP.il2cpp_runtime_invoke(MethodInfoStoreGeneric_GetNextState_Public_Static_TState_TState_0<TState>.Pointer, IntPtr.Zero, (void**)arguments, ref exception);
            Il2CppInterop.Runtime.Il2CppException.RaiseExceptionIfNecessary(exception);
            return Il2CppInterop.Runtime.IL2CPP.PointerToValueGeneric<TState>(result, false, true);
        }

        /// <summary>
        /// Calls the native IsCurrentState for this state and returns its boolean result.
        /// </summary>
        [Il2CppInterop.Common.Attributes.CallerCount(0)]
        public static bool IsCurrentState<TState>(this TState state) where TState : class
        {
            if (MethodInfoStoreGeneric_IsCurrentState_Public_Static_Boolean_TState_0<TState>.Pointer == IntPtr.Zero)
                MethodInfoStoreGeneric_IsCurrentState_Public_Static_Boolean_TState_0<TState>.Pointer = CloseOverState<TState>(NativeMethodInfoPtr_IsCurrentState_Public_Static_Boolean_TState_0);
            IntPtr exception = default;
            IntPtr* arguments = stackalloc IntPtr[1];
            arguments[0] = Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtr((Il2CppInterop.Runtime.InteropTypes.Il2CppObjectBase)(object)state);
            IntPtr result = Il2CppInterop.Runtime.IL2CPP.il2cpp_runtime_invoke(MethodInfoStoreGeneric_IsCurrentState_Public_Static_Boolean_TState_0<TState>.Pointer, IntPtr.Zero, (void**)arguments, ref exception);
            Il2CppInterop.Runtime.Il2CppException.RaiseExceptionIfNecessary(exception);
            // il2cpp_runtime_invoke returns value types boxed, so the bool is read through the
            // pointer to the unboxed data.
            return *(bool*)Il2CppInterop.Runtime.IL2CPP.il2cpp_object_unbox(result);
        }

        /// <summary>
        /// Works like IsCurrentState, but calls the native TryEnterState and returns its unboxed
        /// boolean.
        /// </summary>
        [Il2CppInterop.Common.Attributes.CallerCount(0)]
        public static bool TryEnterState<TState>(this TState state) where TState : class
        {
            if (MethodInfoStoreGeneric_TryEnterState_Public_Static_Boolean_TState_0<TState>.Pointer == IntPtr.Zero)
                MethodInfoStoreGeneric_TryEnterState_Public_Static_Boolean_TState_0<TState>.Pointer = CloseOverState<TState>(NativeMethodInfoPtr_TryEnterState_Public_Static_Boolean_TState_0);
            IntPtr exception = default;
            IntPtr* arguments = stackalloc IntPtr[1];
            arguments[0] = Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtr((Il2CppInterop.Runtime.InteropTypes.Il2CppObjectBase)(object)state);
            IntPtr result = Il2CppInterop.Runtime.IL2CPP.il2cpp_runtime_invoke(MethodInfoStoreGeneric_TryEnterState_Public_Static_Boolean_TState_0<TState>.Pointer, IntPtr.Zero, (void**)arguments, ref exception);
            Il2CppInterop.Runtime.Il2CppException.RaiseExceptionIfNecessary(exception);
            return *(bool*)Il2CppInterop.Runtime.IL2CPP.il2cpp_object_unbox(result);
        }

        /// <summary>
        /// Works like IsCurrentState, but calls the native TryReEnterState and returns its unboxed
        /// boolean.
        /// </summary>
        [Il2CppInterop.Common.Attributes.CallerCount(0)]
        public static bool TryReEnterState<TState>(this TState state) where TState : class
        {
            if (MethodInfoStoreGeneric_TryReEnterState_Public_Static_Boolean_TState_0<TState>.Pointer == IntPtr.Zero)
                MethodInfoStoreGeneric_TryReEnterState_Public_Static_Boolean_TState_0<TState>.Pointer = CloseOverState<TState>(NativeMethodInfoPtr_TryReEnterState_Public_Static_Boolean_TState_0);
            IntPtr exception = default;
            IntPtr* arguments = stackalloc IntPtr[1];
            arguments[0] = Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtr((Il2CppInterop.Runtime.InteropTypes.Il2CppObjectBase)(object)state);
            IntPtr result = Il2CppInterop.Runtime.IL2CPP.il2cpp_runtime_invoke(MethodInfoStoreGeneric_TryReEnterState_Public_Static_Boolean_TState_0<TState>.Pointer, IntPtr.Zero, (void**)arguments, ref exception);
            Il2CppInterop.Runtime.Il2CppException.RaiseExceptionIfNecessary(exception);
            return *(bool*)Il2CppInterop.Runtime.IL2CPP.il2cpp_object_unbox(result);
        }

        /// <summary>
        /// The only wrapper in this class that returns nothing. The invoke result is ignored, so
        /// the caller sees the native call only through a rethrown exception.
        /// </summary>
        [Il2CppInterop.Common.Attributes.CallerCount(0)]
        public static void ForceEnterState<TState>(this TState state) where TState : class
        {
            if (MethodInfoStoreGeneric_ForceEnterState_Public_Static_Void_TState_0<TState>.Pointer == IntPtr.Zero)
                MethodInfoStoreGeneric_ForceEnterState_Public_Static_Void_TState_0<TState>.Pointer = CloseOverState<TState>(NativeMethodInfoPtr_ForceEnterState_Public_Static_Void_TState_0);
            IntPtr exception = default;
            IntPtr* arguments = stackalloc IntPtr[1];
            arguments[0] = Il2CppInterop.Runtime.IL2CPP.Il2CppObjectBaseToPtr((Il2CppInterop.Runtime.InteropTypes.Il2CppObjectBase)(object)state);
            Il2CppInterop.Runtime.IL2CPP.il2cpp_runtime_invoke(MethodInfoStoreGeneric_ForceEnterState_Public_Static_Void_TState_0<TState>.Pointer, IntPtr.Zero, (void**)arguments, ref exception);
            Il2CppInterop.Runtime.Il2CppException.RaiseExceptionIfNecessary(exception);
        }

        /// <summary>
        /// Holds the closed method pointer for one TState. Each closed generic class has its own
        /// static Pointer, which starts at IntPtr.Zero until the first call for that TState fills
        /// it.
        /// </summary>
        private sealed class MethodInfoStoreGeneric_GetPreviousState_Public_Static_TState_TState_0<TState>
        {
            internal static IntPtr Pointer;
        }

        private sealed class MethodInfoStoreGeneric_GetNextState_Public_Static_TState_TState_0<TState>
        {
            internal static IntPtr Pointer;
        }

        private sealed class MethodInfoStoreGeneric_IsCurrentState_Public_Static_Boolean_TState_0<TState>
        {
            internal static IntPtr Pointer;
        }

        private sealed class MethodInfoStoreGeneric_TryEnterState_Public_Static_Boolean_TState_0<TState>
        {
            internal static IntPtr Pointer;
        }

        private sealed class MethodInfoStoreGeneric_TryReEnterState_Public_Static_Boolean_TState_0<TState>
        {
            internal static IntPtr Pointer;
        }

        private sealed class MethodInfoStoreGeneric_ForceEnterState_Public_Static_Void_TState_0<TState>
        {
            internal static IntPtr Pointer;
        }

        /// <summary>
        /// Native field handle for APIDocumentationURL, set once in the static constructor.
        /// </summary>
        private static readonly IntPtr NativeFieldInfoPtr_APIDocumentationURL;

        /// <summary>
        /// Open generic method infos, set once in the static constructor and passed to
        /// CloseOverState on the first call for each TState.
        /// </summary>
        private static readonly IntPtr NativeMethodInfoPtr_GetPreviousState_Public_Static_TState_TState_0;

        private static readonly IntPtr NativeMethodInfoPtr_GetNextState_Public_Static_TState_TState_0;

        private static readonly IntPtr NativeMethodInfoPtr_IsCurrentState_Public_Static_Boolean_TState_0;

        private static readonly IntPtr NativeMethodInfoPtr_TryEnterState_Public_Static_Boolean_TState_0;

        private static readonly IntPtr NativeMethodInfoPtr_TryReEnterState_Public_Static_Boolean_TState_0;

        private static readonly IntPtr NativeMethodInfoPtr_ForceEnterState_Public_Static_Void_TState_0;
    }
}
