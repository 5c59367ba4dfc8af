/*
 * An action in an IActionsList that stores its info, tracks changes, and undoes or redoes itself.
 */
using System;

namespace bririzoLib
{
    public interface IAction
    {
        IActionsList Actions { get; set; }
        bool HasChanges { get; set; }
        void StoreActionInfo(object info, bool isSource);
        void Undo(IUndoInfo undoInfo);
        void Redo();
    }
}
