// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;

namespace VectorDraw.Professional.vdPrimaries
{
    /// <summary>A dimension style (its name only; dimension text size follows the measured length).</summary>
    public class vdDimstyle : VectorDraw.Professional.vdPrimaries.vdPrimary
    {
    }
}
