using System;

namespace ILVSLib
{
    public class LocalizedDescriptionAttribute : Attribute
    {
        public LocalizedDescriptionAttribute(Type resourceType, string key) { }
    }
}
