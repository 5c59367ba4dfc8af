using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace ObjectSerialization
{
    /// <summary>Rebuilds objects written by ilLIB.SerializeObject, taking their types from one assembly.</summary>
    public class ObjectDeserializer
    {
        private readonly string m_AssemblyName;

        /// <summary>Deserializer for types of the named assembly.</summary>
        public ObjectDeserializer(string assemblyName)
        {
            m_AssemblyName = assemblyName;
        }

        /// <summary>New instance of the stored type with the stored property values; null when the type is unknown.</summary>
        public object Deserialize(Stream s)
        {
            XElement root = XElement.Load(s);
            Assembly asm = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == m_AssemblyName) ?? Assembly.Load(m_AssemblyName);
            Type type = asm.GetType((string)root.Attribute("Type") ?? "");
            if (type == null)
                return null;
            object o = Activator.CreateInstance(type);
            foreach (XElement e in root.Elements("Property"))
            {
                PropertyInfo p = type.GetProperty((string)e.Attribute("Name") ?? "", BindingFlags.Public | BindingFlags.Instance);
                if (p == null || !p.CanWrite || p.IsDefined(typeof(SerializeIgnoreAttribute), true))
                    continue;
                p.SetValue(o, TypeDescriptor.GetConverter(p.PropertyType).ConvertFromInvariantString(e.Value), null);
            }
            return o;
        }
    }
}
