// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;
using VectorDraw.Geometry;

namespace VectorDraw.Actions
{
    public class BaseAction
    {
        public static OsnapPoints.OsnapCrossPointsAddenum OsnapCrossPointsAddvalue { get; set; }
    }
}
