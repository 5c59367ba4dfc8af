using System;
using System.Collections.Generic;
using System.Linq;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace bririzoLib
{
    /// <summary>
    /// Layer helpers: freezing, deleting, kinds of special layers and the figures on a layer.
    /// </summary>
    public static class vdLayerExt
    {
        /// <summary>Prefix of the names of measurement layers.</summary>
        internal const string MeasurementLayerPrefix = "Msrmnt";

        /// <summary>Freezes (hides) or thaws the layer; the active layer of a document cannot be frozen.</summary>
        public static void SetFrozen(this vdLayer layer, bool frozen = true, bool b2 = false, bool b3 = false)
        {
            if (frozen && layer.Document != null && layer.Document.ActiveLayer == layer)
                throw new InvalidOperationException("The active layer '" + layer.Name + "' cannot be frozen.");
            layer.Frozen = frozen;
        }

        /// <summary>Erases the layer and its figures (removed for good by ClearEraseItems).</summary>
        public static void Delete(vdLayer layer)
        {
            foreach (vdFigure f in AllFigures(layer.Document).Where(f => f.Layer == layer))
                f.Deleted = true;
            layer.Deleted = true;
        }

        /// <summary>True for a layer holding measurements (its name starts with "Msrmnt").</summary>
        public static bool IsMeasurementLayer(this vdLayer layer)
        {
            return layer.Name != null && layer.Name.StartsWith(MeasurementLayerPrefix, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>True when the layer is the given special layer (named after it).</summary>
        public static bool LayerIs(this vdLayer layer, SpecialLayers l)
        {
            return string.Equals(layer.Name, l.ToString(), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>The figures on the layer in the layouts of its document.</summary>
        public static IEnumerable<vdFigure> GetReferenceObjects(this vdLayer layer)
        {
            if (layer.Document == null)
                return new vdFigure[0];
            return Layouts(layer.Document).SelectMany(l => l.Entities.Cast<vdFigure>()).Where(f => !f.Deleted && f.Layer == layer).ToList();
        }

        internal static IEnumerable<vdLayout> Layouts(vdDocument doc)
        {
            return new[] { doc.Model }.Concat(doc.LayOuts.Cast<vdLayout>());
        }

        /// <summary>The figures of the document's layouts and blocks.</summary>
        internal static IEnumerable<vdFigure> AllFigures(vdDocument doc)
        {
            if (doc == null)
                return new vdFigure[0];
            return Layouts(doc).Select(l => l.Entities).Concat(doc.Blocks.Cast<vdBlock>().Select(b => b.Entities)).SelectMany(e => e.Cast<vdFigure>());
        }
    }
}
