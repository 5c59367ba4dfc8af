using System;

namespace ILStandardLIB
{
    public class ilStandardMessageFrm
    {
        public static void ShowMessage(string flag, string caption, string msg, bool b) { throw new NotImplementedException(); }
    }
}
