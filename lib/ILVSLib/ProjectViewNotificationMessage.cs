using System;

namespace ILVSLib
{
    /// <summary>Notification to the project's views.</summary>
    public class ProjectViewNotificationMessage
    {
        /// <summary>Message with its code, project and data.</summary>
        public ProjectViewNotificationMessage(ProjectViewNotificationCode code, Guid projId, object data)
        {
            Code = code;
            ProjId = projId;
            Data = data;
        }

        /// <summary>What happened.</summary>
        public ProjectViewNotificationCode Code { get; }

        /// <summary>Project concerned.</summary>
        public Guid ProjId { get; }

        /// <summary>Details (list of ids, refresh info, sheet id, document or null).</summary>
        public object Data { get; }
    }
}
