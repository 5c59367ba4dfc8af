/*
 * Names the data items that are loaded into tables and locked.
 */
using System;

namespace HostServices
{
    public enum DataItem
    {
        Drawing,
        DrawingEditor,
        Drawings,
        ProjectDrawingStrCatalogTbl,
        ProjectDrawingsTree,
        tiDrawingSheet,
    }
}
