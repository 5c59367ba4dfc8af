using System;
using VectorDraw.Professional.vdObjects;

namespace bririzoLib
{
    public class vdcoActionArrowLine
    {
        public static vdcoArrowLine CmdArrowLine(vdDocument doc) { throw new NotImplementedException(); }
    }
}
