using System;
using System.Collections.Generic;
using ILVSLib;

namespace bririzoMediatorLib
{
    /// <summary>
    /// Passes each mediator action to the module interfaces registered with it.
    /// </summary>
    public class MediatorBase
    {
        private readonly List<MediatorIntfc> m_Intfcs = new List<MediatorIntfc>();

        internal void Register(MediatorIntfc intfc)
        {
            m_Intfcs.Add(intfc);
        }

        /// <summary>
        /// Runs the action in every registered interface; returns the first value one of them gives.
        /// </summary>
        public object Exec(ProjMdtrActions action, object prms)
        {
            object result = null;
            foreach (MediatorIntfc intfc in m_Intfcs.ToArray())
                result = intfc.IntfcExec(action, prms) ?? result;
            return result;
        }
    }
}
