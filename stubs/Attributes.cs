// Stand-in for the interop runtime library: the attributes that the generated code carries, with
// no behaviour, and the namespaces that its files import.
using System;

namespace System.Runtime.InteropServices
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed class McgGeneratedMarshallingCodeAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class DependencyReductionConditionallyDependentAttribute : Attribute
    {
        public DependencyReductionConditionallyDependentAttribute(Type dependentType) { }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class McgRootsTypeAttribute : Attribute
    {
        public McgRootsTypeAttribute(Type rootedType) { }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class InitDataBlobAttribute : Attribute
    {
        public InitDataBlobAttribute(Type type, string fieldName) { }
    }
}

namespace Internal.Reflection
{
    public enum MetadataTransformation
    {
        RemoveType = 1,
        RemoveMethod = 2,
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class MetadataTransformedAttribute : Attribute
    {
        public MetadataTransformedAttribute(MetadataTransformation transformation) { }
    }
}

namespace Internal.Runtime.Augments
{
}

namespace Internal.Runtime.InteropServices
{
}

/// <summary>
/// The class that InitDataBlob attributes name as the holder of the static vtable data.
/// </summary>
internal static class StaticVtableData
{
}
