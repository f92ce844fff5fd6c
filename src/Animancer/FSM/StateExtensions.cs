using System;
using System.Runtime.CompilerServices;

namespace Animancer.FSM
{
    /// <summary>Extension methods for state machines.</summary>
    public unsafe static class StateExtensions
    {
        public static string APIDocumentationURL
        {
            get
            {
                IntPtr value;
                // Each get reads the native static field afresh, so a value set by native code is
                // seen.
                Il2CppInterop.Runtime.IL2CPP.il2cpp_field_static_get_value(NativeFieldInfoPtr_APIDocumentationURL, &value);
                return Il2CppInterop.Runtime.IL2CPP.Il2CppStringToManaged(value);
            }
            // Converts to a native string and stores its pointer in the shared static field, where
            // native readers see it too.
            set => Il2CppInterop.Runtime.IL2CPP.il2cpp_field_static_set_value(NativeFieldInfoPtr_APIDocumentationURL, (void*)Il2CppInterop.Runtime.IL2CPP.ManagedStringToIl2Cpp(value));
        }

        /// <summary>
        /// A nested generic holder gives each closed TState its own static Pointer, so method
        /// pointers for different state types never share a slot.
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
        /// Identifies the native static field that both accessors of APIDocumentationURL read and
        /// write.
        /// </summary>
        private static readonly IntPtr NativeFieldInfoPtr_APIDocumentationURL;

        private static readonly IntPtr NativeMethodInfoPtr_GetPreviousState_Public_Static_TState_TState_0;

        private static readonly IntPtr NativeMethodInfoPtr_GetNextState_Public_Static_TState_TState_0;

        private static readonly IntPtr NativeMethodInfoPtr_IsCurrentState_Public_Static_Boolean_TState_0;

        private static readonly IntPtr NativeMethodInfoPtr_TryEnterState_Public_Static_Boolean_TState_0;

        private static readonly IntPtr NativeMethodInfoPtr_TryReEnterState_Public_Static_Boolean_TState_0;

        private static readonly IntPtr NativeMethodInfoPtr_ForceEnterState_Public_Static_Void_TState_0;
    }
}
