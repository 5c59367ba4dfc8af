using System;

namespace ObjectSerialization
{
    /// <summary>Marks a property that object serialization leaves out.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class SerializeIgnoreAttribute : Attribute
    {
    }
}
