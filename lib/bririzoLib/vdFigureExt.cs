using System;
using System.Globalization;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace bririzoLib
{
    /// <summary>
    /// Extended properties of figures and blocks, and a block as a document of its own.
    /// </summary>
    public static class vdFigureExt
    {
        /// <summary>The extended property as text, "" when absent.</summary>
        public static string GetXPropStr(this vdFigure fig, string name)
        {
            return GetXProp(fig, name);
        }

        /// <summary>Sets (or with null removes) an extended property of the figure.</summary>
        public static void SetXProp(this vdFigure fig, string name, object value)
        {
            SetXProp((vdPrimary)fig, name, value);
        }

        /// <summary>Sets (or with null removes) an extended property of the block.</summary>
        public static void SetXProp(this vdBlock blk, string name, object value)
        {
            SetXProp((vdPrimary)blk, name, value);
        }

        /// <summary>A new document whose Model holds copies of the block's figures (and the layers, blocks, images they use).</summary>
        public static vdDocument ToDocument(this vdBlock blk)
        {
            vdDocument doc = new vdDocument();
            vdSelection sel = new vdSelection();
            sel.SetUnRegisterDocument(blk.Document);
            sel.AddRange(blk.Entities, vdSelection.AddItemCheck.Nochecking);
            doc.MergeSelection(sel);
            return doc;
        }

        internal static string GetXProp(vdPrimary p, string name)
        {
            string v;
            return p != null && p.XProperties.TryGetValue(name, out v) && v != null ? v : "";
        }

        private static void SetXProp(vdPrimary p, string name, object value)
        {
            if (value == null)
                p.XProperties.Remove(name);
            else
                p.XProperties[name] = Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
