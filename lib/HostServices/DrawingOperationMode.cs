/*
 * Drawing operation modes; the members take the implicit values 0 to 4.
 */
using System;

namespace HostServices
{
    public enum DrawingOperationMode
    {
        View,
        LogicNetwork,
        ExternalDrawings,
        MainDrawings,
        Drawings,
    }
}
