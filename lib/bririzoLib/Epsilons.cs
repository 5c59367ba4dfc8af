using System;

namespace bririzoLib
{
    /// <summary>
    /// Tolerances for comparing numbers.
    /// </summary>
    public static class Epsilons
    {
        /// <summary>1e-9.</summary>
        public const double e9 = 1e-9;
    }
}
