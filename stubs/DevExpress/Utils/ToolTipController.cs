// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.ComponentModel;

namespace DevExpress.Utils
{
    /// <summary>Tool tip settings shared by a form's controls.</summary>
    public class ToolTipController : Component
    {
        public AppearanceObject Appearance { get; set; } = new AppearanceObject();
    }
}
