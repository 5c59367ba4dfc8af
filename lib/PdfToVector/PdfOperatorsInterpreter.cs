using System;
using VectorDraw.Professional.vdObjects;

namespace PdfToVector
{
    public class PdfOperatorsInterpreter
    {
        public PdfOperatorsInterpreter(vdDocument doc, PdfPage page) { }
        public double TextHeightFactor { get; set; }
        public double TextWidthFactor { get; set; }
        public int CheckWithPreviousNo { get; set; }
        public double Pln2PointDist { get; set; }
        public bool IgnorePoints { get; set; }
        public bool ConvertWhiteElements { get; set; }
        public int MaxEntitiesNo { get; set; }
        public BuildResult BuildDrawing(PdfToVectorBuildCallback cb) { throw new NotImplementedException(); }
        public delegate BuildResult PdfToVectorBuildCallback(string msg);
    }
}
