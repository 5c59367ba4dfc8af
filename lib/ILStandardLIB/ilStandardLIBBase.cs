using System;

namespace ILStandardLIB
{
    /// <summary>Base of ilStandardLIB; holds the nested ilStandardLIB that some callers name twice.</summary>
    public class ilStandardLIBBase
    {
        /// <summary>Reached as ilStandardLIB.ilStandardLIB by some callers.</summary>
        public class ilStandardLIB
        {
            /// <summary>The program's resource manager.</summary>
            public static ResourceManagerEx RsrcMngr { get; } = new ResourceManagerEx();
        }
    }
}
