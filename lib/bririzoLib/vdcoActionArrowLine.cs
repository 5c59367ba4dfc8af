using System;
using VectorDraw.Actions;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdObjects;

namespace bririzoLib
{
    /// <summary>
    /// The command drawing an arrow line.
    /// </summary>
    public class vdcoActionArrowLine
    {
        /// <summary>The user picks the start and end points; the line is added to the active layer, null when cancelled.</summary>
        public static vdcoArrowLine CmdArrowLine(vdDocument doc)
        {
            gPoint p1, p2;
            if (doc.ActionUtility.getUserPoint(out p1) != StatusCode.Success || doc.ActionUtility.getUserRefPoint(p1, out p2) != StatusCode.Success)
                return null;
            vdcoArrowLine line = new vdcoArrowLine { StartPoint = p1, EndPoint = p2 };
            line.SetUnRegisterDocument(doc);
            line.setDocumentDefaults();
            doc.ActiveLayOut.Entities.AddItem(line);
            return line;
        }
    }
}
