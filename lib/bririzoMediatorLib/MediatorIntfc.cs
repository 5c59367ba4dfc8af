using System;
using ILVSLib;

namespace bririzoMediatorLib
{
    /// <summary>
    /// A module's interface to the mediator; it registers itself on creation.
    /// </summary>
    public class MediatorIntfc
    {
        public MediatorIntfc(MediatorBase mediatorBase)
        {
            mediatorBase.Register(this);
        }

        /// <summary>
        /// Handles one mediator action; the base handles none and returns null.
        /// </summary>
        public virtual object IntfcExec(ProjMdtrActions actionId, object prms)
        {
            return null;
        }
    }
}
