/*
 * An empty marker interface that any class can implement without adding members.
 */
using System;

namespace exnLib
{
    public interface IImportDrawingParams
    {
    }
}
