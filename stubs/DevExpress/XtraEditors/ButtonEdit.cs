// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A text editor with buttons on its right; a pressed button raises the settings' ButtonClick.</summary>
    public class ButtonEdit : DevExpress.XtraEditors.TextEdit
    {
        private readonly List<Button> m_Buttons = new List<Button>();

        internal override RepositoryItem CreateItem()
        {
            return new RepositoryItemButtonEdit();
        }

        internal override void ApplyProperties()
        {
            base.ApplyProperties();
            RepositoryItemButtonEdit p = Item as RepositoryItemButtonEdit;
            if (!(m_Inner is TextBox) || p == null)
                return;
            ((TextBox)m_Inner).ReadOnly = p.ReadOnly || p.TextEditStyle == TextEditStyles.DisableTextEditor;
            foreach (Button b in m_Buttons)
            {
                Controls.Remove(b);
                b.Dispose();
            }
            m_Buttons.Clear();
            foreach (EditorButton eb in p.Buttons.m_Items)
            {
                EditorButton pressed = eb;
                Button b = new Button { Text = eb.Glyph, Dock = DockStyle.Right, Width = SystemInformation.VerticalScrollBarWidth, TabStop = false };
                b.Click += (s, e) => p.RaiseButtonClick(this, pressed);
                m_Buttons.Add(b);
                Controls.Add(b);
            }
        }
    }
}
