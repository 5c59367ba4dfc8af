using System;

namespace ILVSLib
{
    /// <summary>Notification of a change in a drawing sheet.</summary>
    public class SheetNotificationMessage
    {
        /// <summary>Empty message, filled through its properties.</summary>
        public SheetNotificationMessage()
        {
        }

        /// <summary>Message with its code, project and sheet specification.</summary>
        public SheetNotificationMessage(DrawingNotificationCode code, Guid projId, object sheetSpec)
        {
            Code = code;
            ProjId = projId;
            SheetSpec = sheetSpec;
        }

        /// <summary>What changed.</summary>
        public DrawingNotificationCode Code { get; set; }

        /// <summary>Project concerned.</summary>
        public Guid ProjId { get; set; }

        /// <summary>Sheet concerned (a SheetSpecNtfMsg) or null.</summary>
        public object SheetSpec { get; set; }

        /// <summary>Details or null.</summary>
        public object Data { get; set; }

        /// <summary>True while the sheet's drawing is being replaced.</summary>
        public bool ReplacingDrawing { get; set; }
    }
}
