using System;

namespace ILVSLib
{
    public class ProjectDomainNotificationMessage
    {
        public ProjectDomainNotificationMessage(ProjectDomainNotificationCode code, Guid projId) { }
        public ProjectDomainNotificationMessage(ProjectDomainNotificationCode code, Guid projId, object data) { }
    }
}
