/*
 * Codes telling what changed in a project's data, carried as
 * ProjectDomainNotificationMessage.Code.
 */
using System;

namespace ILVSLib
{
    public enum ProjectDomainNotificationCode
    {
        DrawingsUpdated,
        ProjectChanged,
        SheetTitleChanged,
        DrawingTitleChanged,
        ProtMementoTouched,
        ProjectDocs,
        DrawingSheetsChanged,
        ProjectDrawingsUpdated,
        ArchivioProgettoCambiato,
    }
}
