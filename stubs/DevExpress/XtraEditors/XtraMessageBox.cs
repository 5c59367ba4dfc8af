// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>Message box; shows the Windows Forms message box.</summary>
    public static class XtraMessageBox
    {
        /// <summary>Shows a message with the given buttons.</summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(text, caption, buttons);
        }

        /// <summary>Shows a message with the given buttons and icon.</summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }

        /// <summary>Shows a message with the given buttons, icon and default button.</summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton def)
        {
            return MessageBox.Show(text, caption, buttons, icon, def);
        }
    }
}
