// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using DevExpress.Utils;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of a text editor.</summary>
    public class RepositoryItemTextEdit : DevExpress.XtraEditors.Repository.RepositoryItem
    {
        private int m_MaxLength;

        /// <summary>Maximum number of characters (0 = no limit).</summary>
        public int MaxLength
        {
            get { return m_MaxLength; }
            set { m_MaxLength = value; OnPropertiesChanged(); }
        }
        /// <summary>Format used to show the value (FormatString applied to formattable values).</summary>
        public FormatInfo DisplayFormat { get; set; } = new FormatInfo();
        /// <summary>Edit mask settings.</summary>
        public MaskProperties Mask { get; set; } = new MaskProperties();

        internal string FormatValue(object value)
        {
            IFormattable f = value as IFormattable;
            if (f != null && !string.IsNullOrEmpty(DisplayFormat?.FormatString))
                return f.ToString(DisplayFormat.FormatString, null);
            return Convert.ToString(value);
        }

        internal override BaseEdit CreateEditor()
        {
            return new TextEdit { Item = this };
        }
    }
}
