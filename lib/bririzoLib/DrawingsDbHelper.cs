using System;
using System.Data;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace bririzoLib
{
    public class DrawingsDbHelper
    {
        public vdDocument DocFromDataRow(DataRow row) { throw new NotImplementedException(); }
        public void DocToDataRow(vdDocument doc, DataRow row) { throw new NotImplementedException(); }
        public void DocToDataRow(vdDocument doc, DataRow row, string s) { throw new NotImplementedException(); }
        public void MoveFigures(vdLayer layer, gPoint offset) { throw new NotImplementedException(); }
    }
}
