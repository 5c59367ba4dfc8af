/*
 * Codes of notifications to project views; MainFrm opens a sheet on DocumentOpen.
 */
using System;

namespace ILVSLib
{
    public enum ProjectViewNotificationCode
    {
        TreeViewRefresh,
        pncRefreshViews,
        pncShowGrid,
        DocumentOpen,
        VdIdentityChanged,
    }
}
