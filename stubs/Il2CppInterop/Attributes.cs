// Replacement for Il2CppInterop's attributes (not the real library): markers that the generated
// proxies carry; nothing reads them at run time.
using System;

namespace Il2CppInterop.Common.Attributes;

[AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor)]
public sealed class CallerCountAttribute(int count) : Attribute
{
    public int Count { get; } = count;
}

[AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor)]
public sealed class CachedScanResultsAttribute : Attribute
{
    public int RefRangeStart, RefRangeEnd, XrefRangeStart, XrefRangeEnd;
    public long MetadataInitTokenRva, MetadataInitFlagRva;
}

public sealed class ObfuscatedNameAttribute(string obfuscatedName) : Attribute
{
    public string ObfuscatedName { get; } = obfuscatedName;
}
