/*
 * Same behavior as DrngAction; the constructor just forwards its parameters.
 */
using bririzoLib;

namespace miraRix
{
    public class DrngDuplicateFigureAction : DrngAction
    {
        public DrngDuplicateFigureAction(DrngActionParams prms) : base(prms)
        {
        }        
    }
}
