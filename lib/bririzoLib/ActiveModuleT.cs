/*
 * Holds the project's active module spec and is exposed through ProjUI.ActiveModule.
 */
using System;

namespace bririzoLib
{
    public class ActiveModuleT
    {
        public lncModules ModuleSpec { get; set; }
    }
}
