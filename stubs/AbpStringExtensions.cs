// Stand-in for the framework: the string extension the library calls.
namespace System;

public static class AbpStringExtensions
{
    public static bool IsNullOrWhiteSpace(this string? str)
    {
        return string.IsNullOrWhiteSpace(str);
    }
}
