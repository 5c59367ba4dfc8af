/*
 * BuildDrawing's result; its callback returns Cancelled to stop it, and MaxEntitiesExceeded means
 * more than MaxEntitiesNo figures.
 */
using System;

namespace PdfToVector
{
    public enum BuildResult
    {
        OK,
        Cancelled,
        MaxEntitiesExceeded,
    }
}
