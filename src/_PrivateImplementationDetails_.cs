/*
 * Gives managed code read access to two static byte blocks held by the native class
 * "<PrivateImplementationDetails>" in Animancer.FSM.dll, whose namespace is empty. The static
 * constructor registers that class pointer and resolves both static fields by name. The two nested
 * structs register their native types through a nested lookup on that same pointer. Each property
 * copies one field's raw bytes into a struct whose explicit size matches that field, 818 or 849
 * bytes.
 */
using System.Runtime.InteropServices;
using Il2CppInterop.Common.Attributes;

[ObfuscatedName("<PrivateImplementationDetails>")]
public sealed class _PrivateImplementationDetails_ : Il2CppSystem.Object {
    /// <summary>
    /// The static constructor sets these field handles, and they stay zero until it runs. The
    /// getters below pass them straight to the native read.
    /// </summary>
    private static readonly System.IntPtr NativeFieldInfoPtr_F6A47B722B696A6B68BA1DDF4527417D23793F5F1E759090E961D9B1DB3631A6;

    private static readonly System.IntPtr NativeFieldInfoPtr_FBD934243E896573FF890A1B785A6DF24E2FDD3276B875BABF65898D5F9584B5;

    static _PrivateImplementationDetails_() {
        Il2CppInterop.Runtime.Il2CppClassPointerStore<_PrivateImplementationDetails_>.NativeClassPtr = Il2CppInterop.Runtime.IL2CPP.GetIl2CppClass("Animancer.FSM.dll", "", "<PrivateImplementationDetails>");
        _PrivateImplementationDetails_.NativeFieldInfoPtr_F6A47B722B696A6B68BA1DDF4527417D23793F5F1E759090E961D9B1DB3631A6 = Il2CppInterop.Runtime.IL2CPP.GetIl2CppField(Il2CppInterop.Runtime.Il2CppClassPointerStore<_PrivateImplementationDetails_>.NativeClassPtr, "F6A47B722B696A6B68BA1DDF4527417D23793F5F1E759090E961D9B1DB3631A6");
        _PrivateImplementationDetails_.NativeFieldInfoPtr_FBD934243E896573FF890A1B785A6DF24E2FDD3276B875BABF65898D5F9584B5 = Il2CppInterop.Runtime.IL2CPP.GetIl2CppField(Il2CppInterop.Runtime.Il2CppClassPointerStore<_PrivateImplementationDetails_>.NativeClassPtr, "FBD934243E896573FF890A1B785A6DF24E2FDD3276B875BABF65898D5F9584B5");
    }

    /// <summary>
    /// Wraps an existing native instance pointer and creates no new native object.
    /// </summary>
    public _PrivateImplementationDetails_(System.IntPtr pointer) : base(pointer) {
    }

    /// <summary>
    /// The native type's name records its byte size, 818. The explicit layout reserves that size,
    /// so the native data copied into this managed struct fits.
    /// </summary>
    [ObfuscatedName("<PrivateImplementationDetails>+__StaticArrayInitTypeSize=818")]
    [StructLayout(LayoutKind.Explicit, Size = 818)]
    public struct __StaticArrayInitTypeSize_818 {
        static __StaticArrayInitTypeSize_818() {
            // Looks up the nested type under the outer class pointer, so the outer class pointer
            // must be registered before this runs.
            Il2CppInterop.Runtime.Il2CppClassPointerStore<_PrivateImplementationDetails_.__StaticArrayInitTypeSize_818>.NativeClassPtr = Il2CppInterop.Runtime.IL2CPP.GetIl2CppNestedType(Il2CppInterop.Runtime.Il2CppClassPointerStore<_PrivateImplementationDetails_>.NativeClassPtr, "__StaticArrayInitTypeSize=818");
        }
    }

    /// <summary>
    /// An explicit layout of 849 bytes with no declared fields gives the native copy a block of
    /// exactly the second field's size.
    /// </summary>
    [ObfuscatedName("<PrivateImplementationDetails>+__StaticArrayInitTypeSize=849")]
    [StructLayout(LayoutKind.Explicit, Size = 849)]
    public struct __StaticArrayInitTypeSize_849 {
        static __StaticArrayInitTypeSize_849() {
            Il2CppInterop.Runtime.Il2CppClassPointerStore<_PrivateImplementationDetails_.__StaticArrayInitTypeSize_849>.NativeClassPtr = Il2CppInterop.Runtime.IL2CPP.GetIl2CppNestedType(Il2CppInterop.Runtime.Il2CppClassPointerStore<_PrivateImplementationDetails_>.NativeClassPtr, "__StaticArrayInitTypeSize=849");
        }
    }

    public static unsafe _PrivateImplementationDetails_.__StaticArrayInitTypeSize_818 F6A47B722B696A6B68BA1DDF4527417D23793F5F1E759090E961D9B1DB3631A6 {
        get {
            // Each read copies all 818 bytes into this local and returns it by value, so changing
            // the returned struct leaves the native field unchanged.
            _PrivateImplementationDetails_.__StaticArrayInitTypeSize_818 val;
            Il2CppInterop.Runtime.IL2CPP.il2cpp_field_static_get_value(_PrivateImplementationDetails_.NativeFieldInfoPtr_F6A47B722B696A6B68BA1DDF4527417D23793F5F1E759090E961D9B1DB3631A6, &val);
            return val;
        }
    }

    public static unsafe _PrivateImplementationDetails_.__StaticArrayInitTypeSize_849 FBD934243E896573FF890A1B785A6DF24E2FDD3276B875BABF65898D5F9584B5 {
        get {
            // Performs the same by-value copy as the previous getter, here 849 bytes for the
            // second field.
            _PrivateImplementationDetails_.__StaticArrayInitTypeSize_849 val;
            Il2CppInterop.Runtime.IL2CPP.il2cpp_field_static_get_value(_PrivateImplementationDetails_.NativeFieldInfoPtr_FBD934243E896573FF890A1B785A6DF24E2FDD3276B875BABF65898D5F9584B5, &val);
            return val;
        }
    }
}
