// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>Push button (a Windows Forms button).</summary>
    public class SimpleButton : Button
    {
    }
}
