// Stand-in for the VectorDraw CAD component: a plain document model, members the drawings module calls.
using System;

namespace VectorDraw.Professional.vdPrimaries
{
    /// <summary>Raw bytes handed to an image definition.</summary>
    public class ByteArray
    {
        /// <summary>Wraps the bytes.</summary>
        public ByteArray(byte[] b)
        {
            Bytes = b;
        }

        internal byte[] Bytes { get; private set; }
    }
}
