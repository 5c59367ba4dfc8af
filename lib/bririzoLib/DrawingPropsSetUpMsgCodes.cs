/*
 * Message codes for drawing property setup; DrawingIsNew (2) is the only one.
 */
using System;

namespace bririzoLib
{
    public enum DrawingPropsSetUpMsgCodes
    {
        DrawingIsNew = 2,
    }
}
