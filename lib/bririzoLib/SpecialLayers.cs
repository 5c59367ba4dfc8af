/*
 * Seven layer names; GetLayer finds or creates a layer named after each.
 */
using System;

namespace bririzoLib
{
    public enum SpecialLayers
    {
        Map20,
        Document,
        MapEntities,
        SchematicMap,
        GridLines,
        Drawings,
        Base,
    }
}
