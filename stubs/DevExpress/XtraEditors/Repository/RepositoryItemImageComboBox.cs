// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of an image combo box editor: items show a description for a value.</summary>
    public class RepositoryItemImageComboBox : DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit
    {
        /// <summary>Creates the settings with an empty item list.</summary>
        public RepositoryItemImageComboBox()
        {
            Items.Changed += (s, e) => OnPropertiesChanged();
        }

        /// <summary>The items offered.</summary>
        public ImageComboBoxItemCollection Items { get; } = new ImageComboBoxItemCollection();

        internal override BaseEdit CreateEditor()
        {
            return new ImageComboBoxEdit { Item = this };
        }
    }
}
