// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of a combo box editor.</summary>
    public class RepositoryItemComboBox : DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit
    {
        /// <summary>Creates the settings with an empty item list.</summary>
        public RepositoryItemComboBox()
        {
            Items.Changed += (s, e) => OnPropertiesChanged();
        }

        /// <summary>The items offered.</summary>
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
    }
}
