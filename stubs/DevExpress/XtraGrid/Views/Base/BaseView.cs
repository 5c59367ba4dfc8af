// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.ComponentModel;
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>Base of the grid views.</summary>
    public class BaseView : Component, ISupportInitialize
    {
        /// <summary>Layout settings.</summary>
        public OptionsLayoutBase OptionsLayout { get; set; } = new OptionsLayoutBase();
        /// <summary>Starts initialization.</summary>
        public void BeginInit() { }
        /// <summary>Ends initialization.</summary>
        public void EndInit() { }
    }
}
