/*
 * Managed wrappers that drive a native state machine and its nested input buffer in the IL2CPP
 * runtime. Each method takes the method handle its class's static constructor resolved, asks the
 * runtime for the override in the wrapped object's actual class, and invokes it with no arguments.
 * It then rethrows any native exception as a managed one before reading a result. The static
 * constructors close the native generic definitions over the native classes of the C# type
 * arguments, so each closed C# type, such as StateMachine<DelegateState>, gets its own class
 * pointer and method handles.
 */
using System;
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes.Arrays;

namespace Animancer.FSM
{
    public class StateMachine<TState> : Il2CppSystem.Object where TState : class
    {
        private static readonly IntPtr NativeMethodInfoPtr_InitializeAfterDeserialize_Public_Virtual_New_Void_0;

        [CallerCount(0)]
        public virtual unsafe void InitializeAfterDeserialize()
        {
            IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
            IntPtr exc = default(IntPtr);
            // Resolving the override before invoking lets a subclass's own
            // InitializeAfterDeserialize run instead of this class's; the null argument array
            // matches the empty parameter list.
            IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), NativeMethodInfoPtr_InitializeAfterDeserialize_Public_Virtual_New_Void_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)null, ref exc);
            // A native exception arrives as a pointer in exc rather than unwinding the stack, and
            // this call turns it into a managed throw.
            Il2CppException.RaiseExceptionIfNecessary(exc);
        }

        static StateMachine()
        {
            // Finds the open definition StateMachine`1 in Animancer.FSM.dll, closes it over
            // TState's native class and stores the closed class pointer, so
            // StateMachine<DelegateState> ends up with the pointer of the native
            // StateMachine<DelegateState>; TState's own class pointer must already be stored.
            Il2CppClassPointerStore<StateMachine<TState>>.NativeClassPtr = IL2CPP.il2cpp_class_from_type(Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(IL2CPP.GetIl2CppClass("Animancer.FSM.dll", "Animancer.FSM", "StateMachine`1"))).MakeGenericType(new Il2CppReferenceArray<Il2CppSystem.Type>(new Il2CppSystem.Type[1]
            {
                Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<TState>.NativeClassPtr))
            })).TypeHandle.value);
            // Runs the native class's static initialization before the method lookup below, which
            // reads from the same closed class.
            IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<StateMachine<TState>>.NativeClassPtr);
            NativeMethodInfoPtr_InitializeAfterDeserialize_Public_Virtual_New_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StateMachine<TState>>.NativeClassPtr, 100663320);
        }

        /// <summary>
        /// Wraps the native object at pointer; this body calls no native constructor.
        /// </summary>
        public StateMachine(IntPtr pointer)
            : base(pointer)
        {
        }

        public class InputBuffer<TStateMachine> : Il2CppSystem.Object where TStateMachine : StateMachine<TState>
        {
            private static readonly IntPtr NativeMethodInfoPtr_TryEnterState_Protected_Virtual_New_Boolean_0;
            private static readonly IntPtr NativeMethodInfoPtr_Clear_Public_Virtual_New_Void_0;

            [CallerCount(0)]
            public virtual unsafe bool TryEnterState()
            {
                IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                IntPtr exc = default(IntPtr);
                IntPtr ptr = IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), NativeMethodInfoPtr_TryEnterState_Protected_Virtual_New_Boolean_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)null, ref exc);
                Il2CppException.RaiseExceptionIfNecessary(exc);
                // The runtime hands back the bool boxed in an object, and unboxing gives the
                // address of its value; when the call raised, the line above has already thrown,
                // so a null result is never unboxed.
                return *(bool*)IL2CPP.il2cpp_object_unbox(ptr);
            }

            [CallerCount(0)]
            public virtual unsafe void Clear()
            {
                IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
                IntPtr exc = default(IntPtr);
                IL2CPP.il2cpp_runtime_invoke(IL2CPP.il2cpp_object_get_virtual_method(IL2CPP.Il2CppObjectBaseToPtr(this), NativeMethodInfoPtr_Clear_Public_Virtual_New_Void_0), IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)null, ref exc);
                Il2CppException.RaiseExceptionIfNecessary(exc);
            }

            static InputBuffer()
            {
                // Looks InputBuffer`1 up as a nested type of the closed outer class, so the outer
                // class pointer must be stored first. The nested definition also carries the outer
                // type parameter, so two arguments are passed, TState first and TStateMachine
                // second.
                Il2CppClassPointerStore<StateMachine<TState>.InputBuffer<TStateMachine>>.NativeClassPtr = IL2CPP.il2cpp_class_from_type(Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(IL2CPP.GetIl2CppNestedType(Il2CppClassPointerStore<StateMachine<TState>>.NativeClassPtr, "InputBuffer`1"))).MakeGenericType(new Il2CppReferenceArray<Il2CppSystem.Type>(new Il2CppSystem.Type[2]
                {
                    Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<TState>.NativeClassPtr)),
                    Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<TStateMachine>.NativeClassPtr))
                })).TypeHandle.value);
                IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<StateMachine<TState>.InputBuffer<TStateMachine>>.NativeClassPtr);
                NativeMethodInfoPtr_TryEnterState_Protected_Virtual_New_Boolean_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StateMachine<TState>.InputBuffer<TStateMachine>>.NativeClassPtr, 100663350);
                NativeMethodInfoPtr_Clear_Public_Virtual_New_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<StateMachine<TState>.InputBuffer<TStateMachine>>.NativeClassPtr, 100663351);
            }

            public InputBuffer(IntPtr pointer)
                : base(pointer)
            {
            }
        }
    }
}
