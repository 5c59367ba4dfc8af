/*
 * Shows a modal message that can be suppressed per flag. ShowMessage first checks for a saved
 * setting and returns if one exists. Otherwise it builds the private form, and after the dialog
 * closes it saves a setting if the user ticked the check box. The check box is shown and honoured
 * only when the caller allows it, a flag is given and a settings object exists.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ILVSLib;

namespace ILStandardLIB
{
    /// <summary>Message form with a "don't show again" check box remembered in the settings.</summary>
    public class ilStandardMessageFrm : Form
    {
        private readonly CheckBox m_DontShow;

        private ilStandardMessageFrm(string caption, string msg, bool canHide)
        {
            // An empty caption falls back to the application name.
            Text = string.IsNullOrEmpty(caption) ? ilStandardLIB.ApplicationName : caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(420, 170);
            var label = new Label { Text = msg, Location = new Point(12, 12), Size = new Size(396, 100) };
            // Hidden when the message can't be suppressed; its state is then ignored.
            m_DontShow = new CheckBox { Text = ilStandardLIB.RsrcMngr.GetStrRsrc("DontShowAgain"), Location = new Point(12, 130), Size = new Size(280, 24), Visible = canHide };
            var ok = new Button { Text = ilStandardLIB.RsrcMngr.GetStrRsrc("OK"), DialogResult = DialogResult.OK, Location = new Point(333, 130), Size = new Size(75, 25) };
            Controls.AddRange(new Control[] { label, m_DontShow, ok });
            AcceptButton = ok;
            // OK is also the cancel button, so Escape closes the form too.
            CancelButton = ok;
        }

        /// <summary>
        /// Shows msg unless the user asked before not to see the message of this flag; b offers
        /// the "don't show again" check box.
        /// </summary>
        public static void ShowMessage(string flag, string caption, string msg, bool b)
        {
            IApplicationGlobalObject settings = ilLIB.ApplicationGlobalObject;
            string code = "DontShowMessage." + flag;
            // All three conditions must hold, so settings is never null whenever canHide is true.
            bool canHide = b && !string.IsNullOrEmpty(flag) && settings != null;
            if (canHide && settings.ReadSetting(code) != null)
                return;
            using (var frm = new ilStandardMessageFrm(caption, msg, canHide))
            {
                frm.ShowDialog(Form.ActiveForm);
                if (canHide && frm.m_DontShow.Checked)
                    settings.SaveSetting(code, new MemoryStream(Encoding.UTF8.GetBytes("1")));
            }
        }
    }
}
