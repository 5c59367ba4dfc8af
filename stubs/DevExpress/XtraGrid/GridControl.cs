// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    /// <summary>A grid bound to a list of objects, shown by its MainView on a DataGridView.</summary>
    public class GridControl : Control, ISupportInitialize
    {
        /// <summary>The row handle meaning "no row".</summary>
        public const int InvalidRowHandle = int.MinValue;

        private object m_DataSource;
        private BaseView m_MainView;
        internal readonly DataGridView m_Grid;

        /// <summary>Creates the control.</summary>
        public GridControl()
        {
            m_Grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                VirtualMode = true,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                EditMode = DataGridViewEditMode.EditProgrammatically,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false,
            };
            Controls.Add(m_Grid);
        }

        /// <summary>The bound list (an IList, e.g. a BindingList of objects, or an IListSource).</summary>
        public object DataSource
        {
            get { return m_DataSource; }
            set
            {
                m_DataSource = value;
                View?.OnDataSourceChanged();
            }
        }

        /// <summary>The view showing the data.</summary>
        public BaseView MainView
        {
            get { return m_MainView; }
            set
            {
                m_MainView = value;
                (value as GridView)?.Attach(this);
            }
        }

        /// <summary>Stops refreshing until EndUpdate.</summary>
        public void BeginUpdate()
        {
            View?.BeginDataUpdate();
        }

        /// <summary>Refreshes after BeginUpdate.</summary>
        public void EndUpdate()
        {
            View?.EndDataUpdate();
        }

        /// <summary>Builds the columns and rows now.</summary>
        public void ForceInitialize()
        {
            View?.Reload(false, true);
        }

        /// <summary>Designer setting.</summary>
        public object MenuManager { get; set; }
        /// <summary>Repository items used by the columns.</summary>
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        /// <summary>The views of the control.</summary>
        public ViewCollection ViewCollection { get; } = new ViewCollection();
        /// <summary>Starts initialization.</summary>
        public void BeginInit() { }
        /// <summary>Ends initialization.</summary>
        public void EndInit() { }

        private GridView View
        {
            get { return m_MainView as GridView; }
        }
    }
}
