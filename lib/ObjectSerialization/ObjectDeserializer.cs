using System;
using System.IO;

namespace ObjectSerialization
{
    public class ObjectDeserializer
    {
        public ObjectDeserializer(string assemblyName) { }
        public object Deserialize(Stream s) { throw new NotImplementedException(); }
    }
}
