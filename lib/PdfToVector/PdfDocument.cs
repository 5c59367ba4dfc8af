using System;
using System.Collections.Generic;

namespace PdfToVector
{
    public class PdfDocument
    {
        public string ReadPdfFile(string file, int pageNo) { throw new NotImplementedException(); }
        public List<PdfPage> PdfPages { get; set; }
        public List<string> Messages { get; set; }
    }
}
