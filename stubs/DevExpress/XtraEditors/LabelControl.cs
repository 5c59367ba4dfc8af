// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>Text label (a Windows Forms label).</summary>
    public class LabelControl : Label
    {
    }
}
