/*
 * Inherits all DrngAction behavior; the constructor passes the parameters straight to the base.
 */
using bririzoLib;

namespace miraRix
{
    public class DrngMirrorFiguresAction : DrngAction
    {
        public DrngMirrorFiguresAction(DrngActionParams prms) : base(prms)
        {
        }
    }
}
