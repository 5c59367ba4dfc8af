using System;
using System.ComponentModel;
using ILStandardLIB;

namespace ILVSLib
{
    /// <summary>Description taken from the program's resource text of a key.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Class)]
    public class LocalizedDescriptionAttribute : DescriptionAttribute
    {
        private readonly string m_Key;

        /// <summary>Description of the resource key (resourceType names the described type).</summary>
        public LocalizedDescriptionAttribute(Type resourceType, string key) : base(key)
        {
            m_Key = key;
        }

        /// <summary>The resource text of the key.</summary>
        public override string Description => ilStandardLIB.RsrcMngr.GetStrRsrc(m_Key);
    }
}
