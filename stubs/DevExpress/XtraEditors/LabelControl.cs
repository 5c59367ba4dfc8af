// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>Text label (a Windows Forms label) sized to its whole text, whatever size the designer gives it.</summary>
    public class LabelControl : Label
    {
        /// <summary>A label that sizes itself to its text.</summary>
        public LabelControl()
        {
            AutoSize = true;
        }
    }
}
