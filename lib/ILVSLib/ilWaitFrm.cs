using System;
using System.Drawing;
using System.Windows.Forms;
using ILStandardLIB;

namespace ILVSLib
{
    /// <summary>Progress form: runs a callback while showing its messages, with an optional Cancel button.</summary>
    public class ilWaitFrm : Form
    {
        private readonly Label m_Label;

        private ilWaitFrm()
        {
            Text = ilStandardLIB.ApplicationName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(420, 100);
            m_Label = new Label { Location = new Point(12, 12), Size = new Size(396, 45), Text = ilStandardLIB.RsrcMngr.rsrcGetMessage("PleaseWait") };
            var cancel = new Button { Text = ilStandardLIB.RsrcMngr.GetStrRsrc("Cancel"), Location = new Point(333, 65), Size = new Size(75, 25), Visible = false };
            cancel.Click += (s, e) => DialogResult = DialogResult.Cancel;
            ButtonCancel = cancel;
            Controls.AddRange(new Control[] { m_Label, cancel });
        }

        /// <summary>
        /// Shows the progress form over the active form (disabled meanwhile) and calls cb once with
        /// it and cbData; returns 1 when the work was not cancelled, 0 when it was.
        /// </summary>
        public static int ShowProgress(CallBackFunc cb, ref object cbData)
        {
            Form owner = Form.ActiveForm;
            object data = cbData;
            bool cancelled;
            using (var frm = new ilWaitFrm())
            {
                try
                {
                    if (owner != null)
                        owner.Enabled = false;
                    frm.Show(owner);
                    frm.Update();
                    cb(frm, ref data);
                }
                finally
                {
                    cbData = data;
                    cancelled = frm.DialogResult == DialogResult.Cancel;
                    frm.Close();
                    if (owner != null)
                    {
                        owner.Enabled = true;
                        owner.Activate();
                    }
                }
            }
            return cancelled ? 0 : 1;
        }

        /// <summary>Same as ShowProgress(cb, ref cbData); p3 is not used.</summary>
        public static int ShowProgress(CallBackFunc cb, ref object cbData, object p3)
        {
            return ShowProgress(cb, ref cbData);
        }

        /// <summary>Message shown on the form; setting it also handles the clicks waiting (Cancel).</summary>
        public string Msg
        {
            get { return m_Label.Text; }
            set
            {
                m_Label.Text = value;
                m_Label.Refresh();
                Application.DoEvents();
            }
        }

        /// <summary>The Cancel button (hidden until the callback shows it); it sets DialogResult.Cancel.</summary>
        public Control ButtonCancel { get; private set; }

        /// <summary>Work run under the progress form.</summary>
        public delegate int CallBackFunc(ilWaitFrm frm, ref object data);
    }
}
