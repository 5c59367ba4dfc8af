/*
 * Bit flags for drawing change notifications. Each base value is a distinct power of two, so codes
 * can combine with OR.
 */
using System;

namespace ILVSLib
{
    [Flags]
    public enum DrawingNotificationCode
    {
        Unchanged = 0,
        ViewUpdateNoRegen = 1,
        ViewerMsgUpdate = 2,
        RotationParams = 4,
        ApplyNewScale = 8,
        OriginParams = 16,
        BackColor = 32,
        TitlesChanged = 64,
        /// <summary>
        /// These aliases reuse the bits above; DRNGScaleChanged equals ApplyNewScale (8).
        /// </summary>
        DRNGRotationAngleChanged = RotationParams,
        DRNGScaleChanged = ApplyNewScale,
        SheetTitleChanged = TitlesChanged,
        DRNGUnitsTypeChanged = ViewerMsgUpdate,
        DRNGUpdateNeeded = 128,
        SheetUpdated = 256,
        ReplaceDrawing = 512,
        DrawingInBW = 1024,
        SheetRefresh = 2048,
    }
}
