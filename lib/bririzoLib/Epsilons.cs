using System;

namespace bririzoLib
{
    public static class Epsilons
    {
        public const double e9 = 1e-9;
    }
}
