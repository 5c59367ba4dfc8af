// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;

namespace VectorDraw.Actions
{
    public enum StatusCode
    {
        Success,
        Cancel,
    }
}
