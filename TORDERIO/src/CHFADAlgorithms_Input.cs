/*
 * Holds the working state for the paired uplift and compression analyses. This covers factored
 * resistances, effective weight, governing steel area, bar count and spacing per case, tie spacing
 * and bar-count lists, side and base capacities, and the applied loads. It also keeps the ultimate
 * lateral results that Process stores and GenerateConcrete reads back.
 */
using Nevron.Chart;
using System.Collections.Generic;
using System.Windows.Forms;

// Notes: 
// All force reuslts are in [k] and [k-ft].

namespace TORDERIO
{
    partial class CHFADAlgorithms
    {

        private bool negateAppliedShearUplift;
        private bool negateAppliedAxialUplift;
        private bool negateAppliedMomentUplift;

        private double m_comp_factored;

        private double m_up_factored;

        private double m_eff_weight;

        private double m_UtotalAs, m_CtotalAs;
        private int m_UNbars, m_CNbars;

        private double m_Uspacing, m_Cspacing;

        protected List<double> m_UpliftTieBarSpacing = new List<double>(); 

        protected List<double> m_CompressionTieBarSpacing = new List<double>();

        protected List<int> m_ResNoBarsListUplift = new List<int>();

        protected List<int> m_ResNoBarsListCompression = new List<int>();

        private double m_Qprime;
        private double m_side_A_cap, m_base_C_cap;
        private double m_side_A_design, m_base_C_design;

        private double m_Vu_uplift, m_ec_uplift;
        private double m_Vu_compression, m_ec_compression;

        /// <summary>
        /// U-prefixed values belong to the uplift case and C-prefixed values to the compression
        /// case. Each pass copies them into shared fields such as m_Qappl, m_Pa and m_Pappl before
        /// calling the shared routines.
        /// </summary>
        private double m_Uappl, m_UQappl, m_UMappl, m_UphiVc, m_Cappl, m_CQappl, m_CMappl, m_CphiVc;

    }
}
