// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using System.Windows.Forms;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdCollections;

namespace VectorDraw.Professional.vdPrimaries
{
    /// <summary>A layout (Model or a paper layout) with its figures and its view.</summary>
    public class vdLayout : VectorDraw.Professional.vdPrimaries.vdPrimary
    {
        /// <summary>An empty layout.</summary>
        public vdLayout()
        {
            Entities = new vdEntities { Owner = this };
        }

        /// <summary>The figures of the layout.</summary>
        public vdEntities Entities { get; private set; }

        /// <summary>Repaints the given control at once.</summary>
        public void RefreshGraphicsControl(System.Windows.Forms.Control c)
        {
            if (c != null)
                c.Refresh();
        }

        /// <summary>The view showing the layout (its control is null when the layout is not shown).</summary>
        public ActiveActionRenderT ActiveActionRender
        {
            get { return new ActiveActionRenderT { control = Document != null && Document.ActiveLayOut == this ? Document.View : null }; }
        }

        internal gPoint ViewCenter = new gPoint(0, 0);
        internal double ViewHeight;
    }
}
