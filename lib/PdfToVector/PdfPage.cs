using System;

namespace PdfToVector
{
    /// <summary>
    /// One page of a PDF file read by <see cref="PdfDocument.ReadPdfFile"/>.
    /// </summary>
    public class PdfPage
    {
    }
}
