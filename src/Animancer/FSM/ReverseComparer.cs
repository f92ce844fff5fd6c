/*
 * Wraps a native generic comparer for a given T. The static constructor builds the closed native
 * class for T, initializes it, and resolves the static Instance field, the constructor and
 * Compare. After that, construction, comparison and Instance reads or writes are all forwarded to
 * the IL2CPP runtime. Compare converts each argument according to the kind of T before the call.
 * Instance turns a zero native pointer into null.
 */
using System;
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using Il2CppInterop.Runtime.Runtime;

namespace Animancer.FSM;

public class ReverseComparer<T> : Il2CppSystem.Object
{
    private static readonly IntPtr NativeFieldInfoPtr_Instance;

    private static readonly IntPtr NativeMethodInfoPtr__ctor_Private_Void_0;

    private static readonly IntPtr NativeMethodInfoPtr_Compare_Public_Virtual_Final_New_Int32_T_T_0;

    static unsafe ReverseComparer()
    {
        // Takes the open native ReverseComparer`1 class, closes it over T's native type, and
        // stores the resulting class handle. T's own native class pointer must already be
        // registered for this to work.
        Il2CppClassPointerStore<ReverseComparer<T>>.NativeClassPtr = IL2CPP.il2cpp_class_from_type(Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(IL2CPP.GetIl2CppClass("Animancer.FSM.dll", "Animancer.FSM", "ReverseComparer`1"))).MakeGenericType(new Il2CppReferenceArray<Il2CppSystem.Type>(new Il2CppSystem.Type[1] { Il2CppSystem.Type.internal_from_handle(IL2CPP.il2cpp_class_get_type(Il2CppClassPointerStore<T>.NativeClassPtr)) })).TypeHandle.value);
        // Runs the native class initializer before the static field is looked up and read.
        IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<ReverseComparer<T>>.NativeClassPtr);
        NativeFieldInfoPtr_Instance = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<ReverseComparer<T>>.NativeClassPtr, "Instance");
        NativeMethodInfoPtr__ctor_Private_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<ReverseComparer<T>>.NativeClassPtr, 100663394);
        NativeMethodInfoPtr_Compare_Public_Virtual_Final_New_Int32_T_T_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<ReverseComparer<T>>.NativeClassPtr, 100663395);
    }

    [CallerCount(0)]
    public unsafe ReverseComparer()
        : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<ReverseComparer<T>>.NativeClassPtr))
    {
        IntPtr exception = default;
        IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Private_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)null, ref exception);
        Il2CppException.RaiseExceptionIfNecessary(exception);
    }

    [CallerCount(0)]
    public virtual unsafe int Compare(T x, T y)
    {
        IL2CPP.Il2CppObjectBaseToPtrNotNull(this);
        IntPtr exception = default;
        IntPtr* arguments = stackalloc IntPtr[2];
        // A value type is passed as the address of the local copy, and a string is converted to a
        // new native string. Any other T must be an Il2CppObjectBase wrapper whose native pointer
        // is passed, or the cast throws.
        arguments[0] = typeof(T).IsValueType ? (IntPtr)(&x) : typeof(T) == typeof(string) ? IL2CPP.ManagedStringToIl2Cpp((string)(object)x) : IL2CPP.Il2CppObjectBaseToPtr((Il2CppObjectBase)(object)x);
        arguments[1] = typeof(T).IsValueType ? (IntPtr)(&y) : typeof(T) == typeof(string) ? IL2CPP.ManagedStringToIl2Cpp((string)(object)y) : IL2CPP.Il2CppObjectBaseToPtr((Il2CppObjectBase)(object)y);
        IntPtr result = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_Compare_Public_Virtual_Final_New_Int32_T_T_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), (void**)arguments, ref exception);
        Il2CppException.RaiseExceptionIfNecessary(exception);
        // The native int result comes back boxed and is unboxed here.
        return *(int*)IL2CPP.il2cpp_object_unbox(result);
    }

    public ReverseComparer(IntPtr pointer)
        : base(pointer)
    {
    }

    public static unsafe ReverseComparer<T> Instance
    {
        get
        {
            IntPtr pointer;
            // Copies the static field's pointer-sized value into the local.
            IL2CPP.il2cpp_field_static_get_value(NativeFieldInfoPtr_Instance, &pointer);
            if (pointer == IntPtr.Zero)
            {
                return null;
            }
            // Wraps the non-zero native pointer as a managed ReverseComparer<T>.
            return Il2CppObjectPool.Get<ReverseComparer<T>>(pointer);
        }
        set
        {
            // Stores the native pointer of the given wrapper into the static field.
            IL2CPP.il2cpp_field_static_set_value(NativeFieldInfoPtr_Instance, (void*)IL2CPP.Il2CppObjectBaseToPtr(value));
        }
    }
}
