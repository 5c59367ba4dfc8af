// Stand-in for the DevExpress WinForms suite: built on Windows Forms controls, members the drawings module calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    /// <summary>Command of a bar manager, shown as tool strip items on bars and in menus.</summary>
    public class BarItem : Component
    {
        private readonly List<ToolStripItem> m_Views = new List<ToolStripItem>();
        private string m_Caption;
        private string m_Hint;
        private bool m_Enabled = true;
        private BarItemVisibility m_Visibility = BarItemVisibility.Always;

        /// <summary>Text shown on the item.</summary>
        public string Caption
        {
            get { return m_Caption; }
            set { m_Caption = value; UpdateViews(); }
        }

        /// <summary>Whether the item can be clicked.</summary>
        public bool Enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; UpdateViews(); }
        }

        /// <summary>Never hides the item.</summary>
        public BarItemVisibility Visibility
        {
            get { return m_Visibility; }
            set { m_Visibility = value; UpdateViews(); }
        }

        /// <summary>Tool tip of the item.</summary>
        public string Hint
        {
            get { return m_Hint; }
            set { m_Hint = value; UpdateViews(); }
        }

        /// <summary>User data.</summary>
        public object Tag { get; set; }

        /// <summary>Raised when the item is clicked.</summary>
        public event ItemClickEventHandler ItemClick;

        public int Id { get; set; }
        public string Name { get; set; }
        public ImageCollectionOptions ImageOptions { get; set; } = new ImageCollectionOptions();
        public BarItemPaintStyle PaintStyle { get; set; }

        internal virtual void AddViews(ToolStripItemCollection target, bool inMenu)
        {
            var view = CreateView(inMenu);
            Register(view);
            target.Add(view);
        }

        internal virtual ToolStripItem CreateView(bool inMenu)
        {
            ToolStripItem view = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            view.Click += (s, e) =>
            {
                // The command's exception goes to the program's handler here, so that the tool strip still
                // closes its drop-down and lets the keyboard go after the click.
                try
                {
                    PerformClick();
                }
                catch (Exception ex)
                {
                    Application.OnThreadException(ex);
                }
            };
            return view;
        }

        internal void Register(ToolStripItem view)
        {
            m_Views.Add(view);
            view.Disposed += (s, e) => m_Views.Remove(view);
            UpdateView(view);
        }

        internal virtual void UpdateView(ToolStripItem view)
        {
            if (!(view is ToolStripControlHost))
                view.Text = m_Caption;
            view.ToolTipText = m_Hint ?? m_Caption;
            view.Enabled = m_Enabled;
            view.Available = m_Visibility != BarItemVisibility.Never;
        }

        internal void UpdateViews()
        {
            foreach (var view in m_Views.ToArray())
                UpdateView(view);
        }

        internal virtual void PerformClick()
        {
            if (m_Enabled)
                ItemClick?.Invoke(this, new ItemClickEventArgs { Item = this });
        }
    }
}
