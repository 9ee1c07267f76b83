/*
 * Limits which assemblies a deserializer may load types from, and adds a string helper that
 * reports whether any of several substrings occurs.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.Serialization;

namespace west.Utilities;

[ExcludeFromCodeCoverage]
internal sealed class CustomBinder :SerializationBinder
{
    public override Type BindToType(string assemblyName, String typeName)
    {
        var types = new[]
        {
            MethodBase.GetCurrentMethod().DeclaringType!.Assembly.GetName().Name,
            "west.tax.CA",
            "west.tax.US",
            "mscorlib",
            "System"
        };

        // Only the simple name is checked, so the version and key parts of assemblyName never
        // affect acceptance; Assembly.Load still receives the full name.
        var simpleName = new AssemblyName(assemblyName).Name;
        if (Array.IndexOf(types, simpleName) >= 0)
            return Assembly.Load(assemblyName).GetType(typeName);
        else
            throw new SerializationException($"Only {string.Join(", ", types)} are allowed");
    }
}

public static class Extensions
{
    public static bool ContainsAny(this string host, params string[] listOfValues)
    {
        foreach (string value in listOfValues)
        {
            if (host.Contains(value))
                return true;
        }
        return false;
    }
}
