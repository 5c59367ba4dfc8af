// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.ComponentModel;
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        public OptionsLayoutBase OptionsLayout { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
