/*
 * Exposes the inputs and results of the shaft analysis as properties over fields that Process and
 * GenerateConcrete fill, with the forces in k and k-ft. Uplift loads are stored as magnitudes plus
 * sign flags, and compression loads are stored as entered. SelectingControllingLoadCase and
 * LoadRatio compute the same four demand-to-capacity ratios: the first copies the governing case's
 * capacities, shear and moment into shared fields, and the second returns the largest ratio. The
 * maximum properties pass the saved shear and moment curves, with m_PlotDepth, to FindMaximum
 * helpers. Chart colours and marker shapes are kept for the plots.
 */
using Nevron.Chart;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

// Notes: 
// All force reuslts are in [k] and [k-ft].

namespace TORDERIO
{
    partial class CHFADAlgorithms
    {
        /// <summary>
        /// Ultimate side axial capacity that SideAxialCap sums during Process; both nominal
        /// vertical capacities below build on it.
        /// </summary>
        public double SideACap
        {
            get
            {
                return m_side_A_cap ;
            }
        }

        /// <summary>
        /// Base capacity as a force in kips, set by BaseCompCap; it is 0 for a direct embedded
        /// pole.
        /// </summary>
        public double BaseCCap
        {
            get
            {
                return m_base_C_cap ;
            }
        }

        //////////////////////////////// Input section updates... 
        public double AppliedShearUplift
        {
            get
            {
                // The magnitude is stored, and the setter's recorded sign is put back here.
                double sign = m_UQappl;
                if (negateAppliedShearUplift) 
                {
                    sign *= -1.0;
                }
                return sign;
            }
            set
            {
                // Storing the absolute value keeps the engine fields non-negative regardless of
                // the sign entered.
                negateAppliedShearUplift = value < 0.0;
                m_UQappl = Math.Abs(value);
            }
        }

        /// <summary>
        /// Uses the same magnitude-and-flag storage as AppliedShearUplift: setting -30 stores 30 in
        /// m_Uappl, which Process and GenerateConcrete read, and sets the flag, so the getter
        /// returns -30.
        /// </summary>
        public double AppliedAxialUplift
        {
            get
            {
                double sign = m_Uappl;
                if (negateAppliedAxialUplift)
                {
                    sign *= -1.0;
                }
                return sign;
            }
            set
            {
                negateAppliedAxialUplift = value < 0.0;
                m_Uappl = Math.Abs(value);
            }
        }

        /// <summary>
        /// Process reads m_UMappl as a magnitude, so the sign set here reaches only this getter and
        /// the display moment.
        /// </summary>
        public double AppliedMomentUplift
        {
            get
            {
                double sign = m_UMappl;
                if (negateAppliedMomentUplift)
                {
                    sign *= -1.0;
                }
                return sign;
            }
            set
            {
                negateAppliedMomentUplift = value < 0.0;
                m_UMappl = Math.Abs(value);
            }
        }

        /// <summary>
        /// The compression loads have no sign flag, so a negative value reaches Process and the
        /// ratio checks unchanged.
        /// </summary>
        public double AppliedShearCompression
        {
            get
            {
                return m_CQappl;
            }
            set
            {
                m_CQappl = value;
            }
        }

        public double AppliedAxialCompression
        {
            get
            {
                return m_Cappl;
            }
            set
            {
                m_Cappl = value;
            }
        }

        public double AppliedMomentCompression
        {
            get
            {
                return m_CMappl;
            }
            set
            {
                m_CMappl = value;
            }
        }

        /// <summary>
        /// Set only by GenerateConcrete for drilled shafts, from the uplift Design_for_V result.
        /// </summary>
        public double ConcreteShearStrengthUplift
        {
            get
            {
                return m_UphiVc;
            }
        }

        public double ConcreteShearStrengthCompression 
        {
            get
            {
                return m_CphiVc;
            }
        }

        /// <summary>
        /// Example: a side capacity of 200 k with an effective weight of 12 k gives 212 k.
        /// </summary>
        public double NominalVerticalUplift
        {
            get
            {
                // Weight resists uplift, so it is added to the nominal uplift capacity.
                return m_side_A_cap + m_eff_weight;
            }
        }

        /// <summary>
        /// Example: a base of 300 k, a side of 200 k and a weight of 12 k give 300 + 200 - 12 = 488
        /// k.
        /// </summary>
        public double NominalVerticalCompression
        {
            get
            {
                // Weight adds load under compression, so it is subtracted from the nominal
                // capacity.
                return m_base_C_cap + m_side_A_cap - m_eff_weight;
            }
        }

        /// <summary>
        /// Ultimate lateral resistance saved from the uplift pass of Process, before the
        /// compression pass overwrites m_Vu.
        /// </summary>
        public double NominalShearUplift
        {
            get
            {
                return m_Vu_uplift;
            }
        }

        public double NominalShearCompression
        {
            get
            {
                return m_Vu_compression;
            }
        }

        public double NominalMomentUplift
        {
            get
            {
                // Nominal moment is the ultimate shear times its lever arm, for example 20 k × 10
                // ft = 200 k-ft.
                return m_Vu_uplift * m_ec_uplift;
            }
        }

        /// <summary>
        /// Uses the shear and eccentricity saved after the compression pass of Process.
        /// </summary>
        public double NominalMomentCompression
        {
            get
            {
                return m_Vu_compression * m_ec_compression;
            }
        }

        /// <summary>
        /// Holds m_up_factored from CheckUplift, which is the side design capacity plus 0.9 times
        /// the effective weight.
        /// </summary>
        public double DesignVerticalUplift
        {
            get
            {
                return m_up_factored;
            }
        }

        /// <summary>
        /// Holds m_comp_factored from CheckComp, which is the base design pressure times the area,
        /// plus the side design capacity, minus 1.1 times the weight.
        /// </summary>
        public double DesignVerticalCompression
        {
            get
            {
                return m_comp_factored;
            }
        }

        /// <summary>
        /// Holds the larger of the axial-based and moment-based steel areas from the compression
        /// design in GenerateConcrete.
        /// </summary>
        public double ResAreaCompression
        {
            get
            {
                return m_CtotalAs;
            }
        }

        public double ResAreaUplift
        {
            get
            {
                return m_UtotalAs;
            }
        }

        public int ResNoBarsCompression
        {
            get
            {
                return m_CNbars;
            }
        }

        public int ResNoBarsUplift
        {
            get
            {
                return m_UNbars;
            }
        }

        public double ResSpacingCompression
        {
            get
            {
                return m_Cspacing;
            }
        }

        public double ResSpacingUplift
        {
            get
            {
                return m_Uspacing;
            }
        }

        /// <summary>
        /// Returns the stored list itself. GenerateConcrete clears and refills it, so a caller that
        /// keeps the reference sees the next run's values.
        /// </summary>
        public List<double> TieBarSpacingUplift
        {
            get
            {
                return m_UpliftTieBarSpacing;
            }
        }
        
        public List<double> TieBarSpacingCompression
        {
            get
            {
                return m_CompressionTieBarSpacing;
            }
        }

        public List<int> ResNoBarsListUplift
        {
            get
            {
                return m_ResNoBarsListUplift;
            }
        }

        public List<int> ResNoBarsListCompression
        {
            get
            {
                return m_ResNoBarsListCompression;
            }
        }

        /// <summary>
        /// Uplift controls only when its larger ratio is strictly greater; a tie goes to
        /// compression. A zero capacity in a denominator gives an infinite or NaN ratio.
        /// </summary>
        public override void SelectingControllingLoadCase()
        {
            // Absolute values are used because the uplift getters can return negatives. For
            // example, 10 k of shear with a factor of 0.75 and Vu of 40 k gives 10 / 30 = 0.33.
            double uplift_shear_ratio = Math.Abs(AppliedShearUplift) / (StrengthFactor * m_Vu_uplift);
            double compression_shear_ratio = AppliedShearCompression / (StrengthFactor * m_Vu_compression);
            double uplift_axial_ratio = Math.Abs(AppliedAxialUplift) / DesignVerticalUplift;
            double compression_axial_ratio = AppliedAxialCompression / DesignVerticalCompression;

            // Example: uplift ratios 0.33 and 0.5 against compression ratios 0.4 and 0.5 give 0.5
            // against 0.5, so compression is chosen.
            if (Math.Max(uplift_shear_ratio, uplift_axial_ratio)
                > Math.Max(compression_shear_ratio, compression_axial_ratio))
            {
                // The governing case's vertical capacities, shear and total moment go into shared
                // fields that are read elsewhere, so this method must run after Process.
                m_ControllingLoadIndex = m_UpliftControllingLoadIndex;
                m_NominalVertical = NominalVerticalUplift;
                m_DesignlVertical = DesignVerticalUplift;
                m_Vu = NominalShearUplift;
                m_Mu_total = NominalMomentUplift;
            }
            else
            {
                m_ControllingLoadIndex = m_CompressionControllingLoadIndex;
                m_NominalVertical = NominalVerticalCompression;
                m_DesignlVertical = DesignVerticalCompression;
                m_Vu = NominalShearCompression;
                m_Mu_total = NominalMomentCompression;
            }
        }

        /// <summary>
        /// Applies no sign handling beyond the uplift absolute values. Example: ratios 0.3, 0.5,
        /// 0.8 and 0.6 give 0.8.
        /// </summary>
        public override double LoadRatio
        { 
            get
            {
                double uplift_shear_ratio = Math.Abs(AppliedShearUplift) / (StrengthFactor * m_Vu_uplift);
                double compression_shear_ratio = AppliedShearCompression / (StrengthFactor * m_Vu_compression);
                double uplift_axial_ratio = Math.Abs(AppliedAxialUplift) / DesignVerticalUplift;
                double compression_axial_ratio = AppliedAxialCompression / DesignVerticalCompression;
                // The result is the largest of the four demand-to-capacity ratios; a value above 1
                // means the demand exceeds the capacity.
                return Math.Max(Math.Max(uplift_shear_ratio, compression_shear_ratio), Math.Max(uplift_axial_ratio, compression_axial_ratio));
            }
        }

        public double DisplayMomentCompression { 
            get
            {
                // Adds the moment of the shear acting over the above-ground length, for example
                // 100 + 5 × 10 = 150 k-ft.
                return AppliedMomentCompression + AppliedShearCompression * EqAboveGround;
            }
        }
        /// <summary>
        /// The uplift terms keep their signs, so a negative shear reduces the moment: 100 + (-5) ×
        /// 10 = 50 k-ft.
        /// </summary>
        public double DisplayMomentUplift { 
            get
            {

                return AppliedMomentUplift + AppliedShearUplift * EqAboveGround;
            }
        }

        /// <summary>
        /// Reads the shear curve copied at the end of the uplift pass of Process, which is separate
        /// from the live PlotShear array.
        /// </summary>
        public double MaximumShearUplift 
        { 
            get
            {
                return FindMaximumShear(m_PlotShearUplift);
            }
        }

        public double MaximumShearDepthUplift 
        {
            get {
                // Depths come from the shared m_PlotDepth, which is assumed to line up index by
                // index with the stored curve.
                return FindMaximumShearDepth(m_PlotShearUplift , m_PlotDepth);
            } 
        }

        public double MaximumMomentUplift 
        {
            get {
                return FindMaximumMoment(m_PlotMomentUplift);
            }
        }

        public double MaximumMomentDepthUplift 
        { 
            get {
                return FindMaximumMomentDepth(m_PlotMomentUplift , m_PlotDepth);
            } 
        }

        /// <summary>
        /// Reads the compression copies taken after the second pass of Process. They pair with the
        /// same m_PlotDepth as the uplift curves.
        /// </summary>
        public double MaximumShearCompression 
        { 
            get
            {
                return FindMaximumShear(m_PlotShearCompression);
            }
        }

        public double MaximumShearDepthCompression
        {
            get {
                return FindMaximumShearDepth(m_PlotShearCompression , m_PlotDepth);
            } 
        }

        public double MaximumMomentCompression 
        {
            get {
                return FindMaximumMoment(m_PlotMomentCompression);
            }  
        }

        public double MaximumMomentDepthCompression 
        { 
            get {
                return FindMaximumMomentDepth(m_PlotMomentCompression , m_PlotDepth);
            } 
        }

        /// <summary>
        /// Colour used to draw the uplift curves on the chart.
        /// </summary>
        public Color ColorUplift
        {
            get
            {
                return mColorUplift;
            }
            set
            {
                mColorUplift = value;
            }
        }

        public Color ColorCompression
        {
            get
            {
                return mColorCompression;
            }
            set
            {
                mColorCompression = value;
            }
        }

        // ----------------------------------------------------
        // Uplift / Compression TORDERIO chart Marker, Curvve Shapes
        // ----------------------------------------------------
        public PointShape PointShapeUplift
        {
            // Nevron chart marker shape for the uplift points, stored as given.
            get
            {
                return mPointShapeUplift;
            }
            set
            {
                mPointShapeUplift = value;
            }
        }
        public PointShape PointShapeCompression
        {
            get
            {
                return mPointShapeCompression;
            }
            set
            {
                mPointShapeCompression = value;
            }
        }

    }
}
