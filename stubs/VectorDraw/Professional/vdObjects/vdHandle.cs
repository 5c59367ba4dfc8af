// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;

namespace VectorDraw.Professional.vdObjects
{
    /// <summary>A handle value to look an object up by.</summary>
    public class vdHandle
    {
        /// <summary>Wraps a handle value.</summary>
        public vdHandle(ulong h)
        {
            Value = h;
        }

        internal ulong Value { get; private set; }
    }
}
