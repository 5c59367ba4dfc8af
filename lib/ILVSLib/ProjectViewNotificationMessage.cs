using System;

namespace ILVSLib
{
    public class ProjectViewNotificationMessage
    {
        public ProjectViewNotificationMessage(ProjectViewNotificationCode code, Guid projId, object data) { }
    }
}
