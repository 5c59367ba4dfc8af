using System;
using VectorDraw.Professional.vdObjects;

namespace bririzoLib
{
    /// <summary>
    /// Settings of a document used for measuring on a drawing.
    /// </summary>
    public class MeasurementSettings
    {
        /// <summary>Readies the document for picking measurements: Model active, nothing selected, ortho off.</summary>
        public static void PrepareDoc(vdDocument doc)
        {
            doc.ActiveLayOut = doc.Model;
            doc.ClearSelection();
            doc.OrthoMode = false;
        }
    }
}
