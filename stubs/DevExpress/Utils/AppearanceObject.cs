// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.Drawing;

namespace DevExpress.Utils
{
    /// <summary>Appearance settings of a control or editor (plain values).</summary>
    public class AppearanceObject
    {
        public Color BackColor { get; set; }
        public Font Font { get; set; }
        public AppearanceOptions Options { get; set; } = new AppearanceOptions();
        public TextOptions TextOptions { get; set; } = new TextOptions();
        public Image Image { get; set; }
    }
}
