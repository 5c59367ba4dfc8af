/*
 * Gives access to the project a main window works on; MainFrm implements it.
 */
using System;
using bririzoLib;

namespace ILVSLib
{
    public interface IMainFrmOperations
    {
        IProjectDomainExt Proj { get; }
    }
}
