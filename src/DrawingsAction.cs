/*
 * Base class for drawing actions. It stores the project and forwards the Services property to the
 * project's own services.
 */
using System;
using bririzoLib;
using HostServices;

namespace miraRix
{
    public class DrawingsAction : bririzoBaseAction
    {
        #region Drawings Actions

        public IProjectDomainExt Proj { get; set; }
        public override Services Services
        {
            // A null Proj passed to the constructor makes this getter throw a
            // NullReferenceException.
            get { return Proj.Services; }
        }
        #endregion

        public DrawingsAction(Guid operationId, IProjectDomainExt proj)
            : base(operationId)
        {
            Proj = proj;
        }
    }
}
