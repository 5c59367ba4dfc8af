/*
 * Draws a grid of interior lines over a rectangular region of a VectorDraw document and tags each
 * line with a label taken from a block. The caller sets the step, region and document fields and
 * then calls BuildTheGrid. BuildTheGrid wipes and refills the grid-lines layer and calls
 * LabelBlock to fetch or load the label block.
 */
using System;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using exnLib;
using ILStandardLIB;

namespace miraRix
{
    public class GridSpec
    {
        #region Constructors
        public GridSpec()
        {
        }
        #endregion

        public void BuildTheGrid(IProjectDomainExt proj)
        {
            vdLayer grlyr = m_Doc.GetLayer(SpecialLayers.GridLines, true);
            // Clearing the layer first means that repeated calls replace the grid instead of
            // stacking copies.
            grlyr.Clear();
            m_Doc.SetActiveLayer(grlyr);

            gPoint orig = new gPoint(m_Region.Left, m_Region.Bottom, 0);
            // Pass 1 draws vertical lines spaced along x, and pass 2 draws horizontal lines spaced
            // along y.
            for (int i = 1; i <= 2; i++)
            {
                bool xdir = (i == 1);

                double step = xdir ? m_XStep : m_YStep;
                double len = xdir ? m_Region.Width : m_Region.Height;
                // Convert.ToInt32 rounds to the nearest integer. For example, width 100 and step
                // 30 give 3.33 → 3, so j runs 1..2 and lines sit at 30 and 60; the region edges
                // get no line. A zero step gives infinity, and Convert.ToInt32 throws
                // OverflowException.
                int cnt = Convert.ToInt32(len / step);
                for (int j = 1; j < cnt; j++)
                {
                    double x = j * step;
                    gPoint p1 = xdir ? new gPoint(orig.x + x, orig.y, 0) :
                        new gPoint(orig.x, orig.y + x, 0);
                    gPoint p2 = xdir ? new gPoint(orig.x + x, orig.y + m_Region.Height, 0) :
                        new gPoint(orig.x + m_Region.Width, orig.y + x, 0);
                    vdLine ln = new vdLine(m_Doc, p1, p2);
                    ln.setDocumentDefaults();
                    ln.PenColor.ColorFlag = vdColor.ColorType.ByLayer;
                    ln.Layer = grlyr;
                    m_Doc.ActiveLayOut.Entities.AddItem(ln);

                    vdInsert insert = new vdInsert();
                    insert.SetUnRegisterDocument(m_Doc);
                    insert.setDocumentDefaults();
                    insert.Block = LabelBlock();
                    insert.Xscale = 1.0;
                    insert.Yscale = 1.0;
                    insert.Zscale = 1.0;
                    insert.PenColor.ColorFlag = vdColor.ColorType.ByLayer;
                    insert.Rotation = 0.0;
                    insert.Layer = grlyr;
                    // position of the insert is the left bottom corner of the text, must be calculated
                    double iX = p1.x - (xdir ? 0 : insert.Block.Entities.GetBoundingBox(false, false).Width / 2);
                    double iY = xdir ? p2.y + insert.Block.Entities.GetBoundingBox(false, false).Height / 2 : p2.y;
                    insert.InsertionPoint = new gPoint(iX, iY, 0);
                    insert.CreateDefaultAttributes();
                    m_Doc.ActiveLayOut.Entities.AddItem(insert);

                    string str = xdir ? Convert.ToChar('A' + j - 1).ToString() : (cnt - j).ToString();
                    insert.AssignAttribute("No", str);
                    insert.UpdateEx();
                }
            }
        }

        #region Private methods
        private vdBlock LabelBlock()
        {
            VectorDraw.Professional.vdPrimaries.vdBlock block;
            string blockName = "GridLineLabel";
            block = m_Doc.Blocks.FindName(blockName);
            if (block == null)
                block = m_Doc.Blocks.AddFromFile(string.Format(ilStandardLIB.ExecutingAssemblyFolder + "\\Images\\Labels\\{0}.dwg", blockName), true);
            if (block != null)
                foreach (vdFigure ent in block.Entities)
                    ent.PenColor = new vdColor(vdColor.ColorType.ByBlock);
            return block;
        }
        #endregion

        #region Properties
        /// <summary>
        /// All four fields must be set before BuildTheGrid runs, because it reads them directly.
        /// </summary>
        public double m_XStep;
        public double m_YStep;
        public Box m_Region;
        public vdDocument m_Doc;
        #endregion //Properties
    }
}
