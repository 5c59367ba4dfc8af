// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A numeric editor (a NumericUpDown) limited by Properties.MinValue/MaxValue.</summary>
    public class SpinEdit : DevExpress.XtraEditors.ButtonEdit
    {
        /// <summary>Creates the editor.</summary>
        public SpinEdit()
        {
            Spin.ValueChanged += (s, e) =>
            {
                if (!m_Setting)
                    ValueChanged(true);
            };
        }

        /// <summary>The editor's settings.</summary>
        public new RepositoryItemSpinEdit Properties
        {
            get { return (RepositoryItemSpinEdit)Item; }
            set { Item = value; }
        }

        /// <summary>The edited number.</summary>
        public decimal Value
        {
            get { return (decimal)ReadValue(); }
            set { EditValue = value; }
        }

        private NumericUpDown Spin
        {
            get { return (NumericUpDown)m_Inner; }
        }

        // Left-aligned: Mono's NumericUpDown draws no right-aligned text in a narrow editor.
        internal override Control CreateInner()
        {
            return new NumericUpDown();
        }

        internal override RepositoryItem CreateItem()
        {
            return new RepositoryItemSpinEdit();
        }

        internal override void ApplyProperties()
        {
            RepositoryItemSpinEdit p = Item as RepositoryItemSpinEdit;
            if (p == null)
                return;
            bool unlimited = p.MinValue == 0 && p.MaxValue == 0;
            Spin.Maximum = decimal.MaxValue;
            Spin.Minimum = unlimited ? decimal.MinValue : p.MinValue;
            Spin.Maximum = unlimited ? decimal.MaxValue : Math.Max(p.MinValue, p.MaxValue);
            Spin.DecimalPlaces = p.IsFloatValue ? Decimals(p) : 0;
            Spin.ReadOnly = p.ReadOnly;
        }

        // the typed number, kept within the limits as the arrows keep it (Mono takes typed text in only on validation)
        internal override object ReadValue()
        {
            decimal d;
            return decimal.TryParse(Spin.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out d) ? Math.Min(Spin.Maximum, Math.Max(Spin.Minimum, d)) : Spin.Value;
        }

        internal override void WriteValue(object value)
        {
            decimal d = value == null || value is DBNull ? 0 : Convert.ToDecimal(value, CultureInfo.CurrentCulture);
            Spin.Value = Math.Min(Spin.Maximum, Math.Max(Spin.Minimum, d));
        }

        private static int Decimals(RepositoryItemSpinEdit p)
        {
            int n;
            foreach (string f in new[] { p.Mask?.EditMask, p.DisplayFormat?.FormatString })
                if (f != null && f.Length > 1 && "Nn".IndexOf(f[0]) >= 0 && int.TryParse(f.Substring(1), out n))
                    return n;
            return CultureInfo.CurrentCulture.NumberFormat.NumberDecimalDigits;
        }
    }
}
