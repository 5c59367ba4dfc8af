using System;

namespace ILVSLib
{
    /// <summary>Notification of a change in the project's data.</summary>
    public class ProjectDomainNotificationMessage
    {
        /// <summary>Message with its code and project.</summary>
        public ProjectDomainNotificationMessage(ProjectDomainNotificationCode code, Guid projId) : this(code, projId, null)
        {
        }

        /// <summary>Message with its code, project and data.</summary>
        public ProjectDomainNotificationMessage(ProjectDomainNotificationCode code, Guid projId, object data)
        {
            Code = code;
            ProjId = projId;
            Data = data;
        }

        /// <summary>What changed.</summary>
        public ProjectDomainNotificationCode Code { get; }

        /// <summary>Project concerned.</summary>
        public Guid ProjId { get; }

        /// <summary>Details (e.g. "Title={0};Id={1}") or null.</summary>
        public object Data { get; }
    }
}
