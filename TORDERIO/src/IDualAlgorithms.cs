/*
 * Exposes read-only results where each quantity appears twice, once for compression and once for
 * uplift.
 */
using System.Collections.Generic;

namespace TORDERIO
{
    public interface IDualAlgorithms
    {
        /// <summary>
        /// The scalar members pair with the lists below, and both sides of each pair must be filled
        /// before a consumer reads either one.
        /// </summary>
        double ResAreaCompression { get; }
        double ResAreaUplift { get; }

        int ResNoBarsCompression { get; }
        int ResNoBarsUplift { get; }

        double ResSpacingCompression { get; }
        double ResSpacingUplift { get; }

        double ConcreteShearStrengthCompression { get; }
        double ConcreteShearStrengthUplift { get; }

        List<double> RequiredSteelStrengthsCompression { get; }
        List<double> RequiredSteelStrengthsUplift { get; }

        List<double> TieBarSpacingCompression { get; }
        List<double> TieBarSpacingUplift { get; }

        List<int> ResNoBarsListCompression { get; }
        List<int> ResNoBarsListUplift { get; }
    }
}
