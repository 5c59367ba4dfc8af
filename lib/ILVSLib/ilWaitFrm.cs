using System;
using System.Windows.Forms;

namespace ILVSLib
{
    public class ilWaitFrm : Form
    {
        public static int ShowProgress(CallBackFunc cb, ref object cbData) { throw new NotImplementedException(); }
        public static int ShowProgress(CallBackFunc cb, ref object cbData, object p3) { throw new NotImplementedException(); }
        public string Msg { get; set; }
        public Control ButtonCancel { get; set; }
        public delegate int CallBackFunc(ilWaitFrm frm, ref object data);
    }
}
