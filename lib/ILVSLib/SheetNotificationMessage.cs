using System;

namespace ILVSLib
{
    public class SheetNotificationMessage
    {
        public SheetNotificationMessage() { }
        public SheetNotificationMessage(DrawingNotificationCode code, Guid projId, object sheetSpec) { }
        public DrawingNotificationCode Code { get; set; }
        public Guid ProjId { get; set; }
        public object SheetSpec { get; set; }
        public object Data { get; set; }
        public bool ReplacingDrawing { get; set; }
    }
}
