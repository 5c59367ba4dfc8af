/*
 * Tree-list operation that rewrites each visited node's Pos column to its 1-based position among
 * its siblings, keeping one running counter per tree level.
 */
using System;
using DevExpress.XtraTreeList.Nodes.Operations;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList;
using exnLib;

namespace miraRix
{
    public class RenumberDrawingsNodes : TreeListOperation
    {
        private DrawingsTreeFrm m_DrawingsTreeFrm;
        private int fMaxLevels = 10;
        private int fCntr = 0;
        private int[] fLvlPos = null;

        public RenumberDrawingsNodes(DrawingsTreeFrm frm)
            : base()
        {
            m_DrawingsTreeFrm = frm;
            fLvlPos = new int[fMaxLevels];
            for (int i = 0; i < fMaxLevels; i++)
                fLvlPos[i] = 0;
        }

        public override void Execute(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            // When a deeper node appears, the per-level array grows by 10 and the existing
            // counters are copied over, so positions already counted survive.
            if (node.Level >= fMaxLevels)
            {
                int[] lvlposbck = new int[fMaxLevels];
                for (int i = 0; i < lvlposbck.Length; i++)
                    lvlposbck[i] = fLvlPos[i];

                fLvlPos = null;
                fMaxLevels += 10;
                fLvlPos = new int[fMaxLevels];
                for (int i = 0; i < lvlposbck.Length; i++)
                    fLvlPos[i] = lvlposbck[i];
                for (int i = lvlposbck.Length; i < fLvlPos.Length; i++)
                    fLvlPos[i] = 0;
                lvlposbck = null;
            }

            fCntr++;
            fLvlPos[node.Level]++;
            // Resetting the deeper levels restarts child numbering under each new sibling: A=1,
            // A's children 1 and 2, then B=2 and B's first child 1 again. This needs parents
            // visited before their children and siblings in order, as a depth-first walk gives.
            for (int i = node.Level + 1; i < fMaxLevels; i++)
                fLvlPos[i] = 0;

            int pos = Convert.ToInt32(node.GetValue(m_DrawingsTreeFrm.tlcPos));
            // The value is written only when it differs, and EndCurrentEdit then commits it.
            if (pos != fLvlPos[node.Level])
                node.SetValue(m_DrawingsTreeFrm.tlcPos, fLvlPos[node.Level]);
            node.TreeList.EndCurrentEdit();
        }
    }
}
