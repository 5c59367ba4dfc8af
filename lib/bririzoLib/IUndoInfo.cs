/*
 * The undo data passed to IAction.Undo; it declares no members.
 */
using System;

namespace bririzoLib
{
    public interface IUndoInfo
    {
    }
}
