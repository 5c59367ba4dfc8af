using System;

namespace ILStandardLIB
{
    public class ilStandardLIB : ILStandardLIB.ilStandardLIBBase
    {
        public static ResourceManagerEx RsrcMngr { get; set; }
        public static string StrUpToToken(ref string s, string token) { throw new NotImplementedException(); }
        public static string AppDataFolder { get; set; }
        public static string ApplicationName { get; set; }
        public static string ExecutingAssemblyFolder { get; set; }
        public static T ObjectToEnum<T>(object value) { throw new NotImplementedException(); }
    }
}
