using System;
using System.Collections.Generic;
using VectorDraw.Professional.vdObjects;

namespace exnLib
{
    public class SheetFlags
    {
        public void Save(List<alcLayer> layers) { throw new NotImplementedException(); }
        public void SetLayersColor(vdDocument doc) { throw new NotImplementedException(); }
    }
}
