using System;
using System.Linq;
using VectorDraw.Professional.vdPrimaries;

namespace exnLib
{
    /// <summary>
    /// Layer freezing and special layers, for the layers dialog and DWF layouts.
    /// </summary>
    public static class vdLayerExt
    {
        /// <summary>Freezes (hides) or thaws the layer; the active layer of a document cannot be frozen.</summary>
        public static void SetFrozen(this vdLayer layer, bool frozen = true, bool b2 = false, bool b3 = false)
        {
            bririzoLib.vdLayerExt.SetFrozen(layer, frozen, b2, b3);
        }

        /// <summary>True when the layer is frozen (hidden).</summary>
        public static bool IsFrozen(this vdLayer layer)
        {
            return layer.Frozen;
        }

        /// <summary>True for a layer the program keeps for itself (a special layer or an "alc" layer); false for null.</summary>
        public static bool LayerIsSpecial(this vdLayer layer)
        {
            return layer != null && layer.Name != null && (layer.Name.StartsWith("alc", StringComparison.OrdinalIgnoreCase) ||
                Enum.GetNames(typeof(SpecialLayers)).Contains(layer.Name, StringComparer.OrdinalIgnoreCase));
        }
    }
}
