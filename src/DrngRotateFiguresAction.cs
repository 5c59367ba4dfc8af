/*
 * Relies entirely on DrngAction; the constructor only hands the parameters to the base.
 */
using bririzoLib;

namespace miraRix
{
    public class DrngRotateFiguresAction : DrngAction
    {
        public DrngRotateFiguresAction(DrngActionParams prms) : base(prms)
        {
        }
    }
}
