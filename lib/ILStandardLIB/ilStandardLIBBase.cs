using System;

namespace ILStandardLIB
{
    public class ilStandardLIBBase
    {
        public class ilStandardLIB
        {
            public static ResourceManagerEx RsrcMngr { get; set; }
        }
    }
}
