// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.ComponentModel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        public bool AutoHeight { get; set; }
        public string Name { get; set; }
        public bool ReadOnly { get; set; }
        public AppearanceObject Appearance { get; set; }
        public AppearanceObject AppearanceFocused { get; set; }
        public string Caption { get; set; }
        public event EventHandler EditValueChanged;
        public void BeginInit() { }
        public void EndInit() { }
    }
}
