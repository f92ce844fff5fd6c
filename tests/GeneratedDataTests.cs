/*
 * Reads and writes the fields of the generated mono-script data object. It also checks that the
 * object's two byte arrays hold exactly the bytes of the matching static blocks.
 */
using System;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using Xunit;
using Scripts = UnitySourceGeneratedAssemblyMonoScriptTypes_v1;

public unsafe class GeneratedDataTests
{
    [Fact]
    public void MonoScriptDataReadsAndWritesItsFields()
    {
        var data = Scripts.Get();
        Assert.Equal((818, 849, false), (data.FilePathsData.Length, data.TypesData.Length, data.IsEditorOnly));
        Assert.True(data.TotalFiles > 0 && data.TotalTypes > 0);

        var paths = new Il2CppStructArray<byte>([1, 2, 3]);
        (data.FilePathsData, data.TypesData, data.TotalFiles, data.TotalTypes, data.IsEditorOnly) = (paths, null, 3, 4, true);
        Assert.Equal((paths.Pointer, 3, 4, true), (data.FilePathsData.Pointer, data.TotalFiles, data.TotalTypes, data.IsEditorOnly));
        Assert.Null(data.TypesData);
        // A freshly made MonoScriptData has zero counts and null arrays, unlike the filled object
        // that Get returns.
        Assert.Equal((0, null), (new Scripts.MonoScriptData().TotalFiles, new Scripts.MonoScriptData().FilePathsData));
        Assert.NotEqual(IntPtr.Zero, new Scripts().Pointer);
    }

    [Fact]
    public void StaticBlocksHoldTheScriptData()
    {
        var data = Scripts.Get();
        var files = _PrivateImplementationDetails_.F6A47B722B696A6B68BA1DDF4527417D23793F5F1E759090E961D9B1DB3631A6;
        var types = _PrivateImplementationDetails_.FBD934243E896573FF890A1B785A6DF24E2FDD3276B875BABF65898D5F9584B5;

        // The struct sizes equal the array lengths, so each span taken from a static field's
        // address below covers exactly one block.
        Assert.Equal(818, sizeof(_PrivateImplementationDetails_.__StaticArrayInitTypeSize_818));
        Assert.Equal(849, sizeof(_PrivateImplementationDetails_.__StaticArrayInitTypeSize_849));
        Assert.Equal(Bytes(data.FilePathsData), new ReadOnlySpan<byte>(&files, 818).ToArray());
        Assert.Equal(Bytes(data.TypesData), new ReadOnlySpan<byte>(&types, 849).ToArray());
        // At least one byte is nonzero, so the match above cannot come from two zero-filled
        // buffers.
        Assert.Contains(Bytes(data.TypesData), b => b != 0);
    }

    /// <summary>
    /// Copies element by element through the indexer, so each read passes the array's bounds check.
    /// </summary>
    private static byte[] Bytes(Il2CppStructArray<byte> array)
    {
        var bytes = new byte[array.Length];
        for (int i = 0; i < bytes.Length; i++)
            bytes[i] = array[i];
        return bytes;
    }
}
