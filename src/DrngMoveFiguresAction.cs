/*
 * No behavior beyond DrngAction; the constructor forwards the parameters unchanged.
 */
using bririzoLib;

namespace miraRix
{
    public class DrngMoveFiguresAction : DrngAction
    {
        public DrngMoveFiguresAction(DrngActionParams prms) : base(prms)
        {
        }
    }
}
