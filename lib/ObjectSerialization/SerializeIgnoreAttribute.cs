using System;

namespace ObjectSerialization
{
    public class SerializeIgnoreAttribute : Attribute
    {
    }
}
