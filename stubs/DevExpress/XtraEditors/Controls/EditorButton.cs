// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>A button shown in a button editor.</summary>
    public class EditorButton
    {
        /// <summary>Creates an ellipsis button.</summary>
        public EditorButton() : this(ButtonPredefines.Ellipsis)
        {
        }

        /// <summary>Creates a button of the given kind.</summary>
        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        internal ButtonPredefines Kind { get; private set; }

        internal string Glyph
        {
            get { return Kind == ButtonPredefines.Combo ? "\u25BC" : Kind == ButtonPredefines.Plus ? "+" : "..."; }
        }
    }
}
