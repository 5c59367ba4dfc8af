/*
 * Adds nothing to DrngAction; the constructor only forwards the parameters to the base.
 */
using bririzoLib;
using VectorDraw.Professional.Actions;

namespace miraRix
{
    public class DrngDeleteFigureAction : DrngAction
    {
        public DrngDeleteFigureAction(DrngActionParams prms): base(prms)
        {
        }        
    }
}
