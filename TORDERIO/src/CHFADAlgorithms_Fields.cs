using Nevron.Chart;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

// Notes: 
// All force reuslts are in [k] and [k-ft].

namespace TORDERIO
{
    public partial class CHFADAlgorithms : CAlgorithms, IDualAlgorithms
    {

        /// <summary>
        /// Selects which analysis (uplift or compression) a marker or curve belongs to; the numeric
        /// values are fixed at 0 and 1.
        /// </summary>
        public enum ForceDirection { Uplift = 0, Compression = 1 };
        /// <summary>
        /// Selects the curve kind for marker settings; only Shear and Moment are handled by
        /// SetMarkerVisibility.
        /// </summary>
        public enum ForceType { Shear = 0, Moment = 1 };

        /// <summary>
        /// Chart placement of the marker for the uplift shear curve; defaults to BottomRight in the
        /// constructor.
        /// </summary>
        private System.Drawing.ContentAlignment m_UpliftShearMarkerlocation;
        private System.Drawing.ContentAlignment m_UpliftMomentMarkerlocation;

        private bool m_UpliftShearMarkerVisible;
        private bool m_UpliftMomentMarkerVisible;

        private System.Drawing.ContentAlignment m_CompressionShearMarkerlocation;
        private System.Drawing.ContentAlignment m_CompressionMomentMarkerlocation;

        private bool m_CompressionShearMarkerVisible;
        private bool m_CompressionMomentMarkerVisible;

        /// <summary>
        /// Index of the load case that governs compression; copied into m_ControllingLoadIndex when
        /// compression controls in SelectingControllingLoadCase.
        /// </summary>
        protected long m_CompressionControllingLoadIndex;
        protected long m_UpliftControllingLoadIndex;

        protected string m_CompressionLoadName;
        protected string m_UpliftLoadName;

        protected Color mColorUplift;
        protected Color mColorCompression;

        protected PointShape mPointShapeUplift;
        protected PointShape mPointShapeCompression;

        /// <summary>
        /// Shear stress at any depth which cannot exceed shear strength
        /// </summary>
        protected List<double> m_PlotShearUplift = new List<double>();

        /// <summary>
        /// Moment at any depth which cannot exceed moment strength
        /// </summary>
        protected List<double> m_PlotMomentUplift = new List<double>();

        /// <summary>
        /// Steel shear strength of the concrete section required to sustain the loads as a function of depth
        /// </summary>
        protected List<double> m_UphiVs = new List<double>();

        /// <summary>
        /// Shear stress at any depth which cannot exceed shear strength
        /// </summary>
        protected List<double> m_PlotShearCompression = new List<double>();

        /// <summary>
        /// Moment at any depth which cannot exceed moment strength
        /// </summary>
        protected List<double> m_PlotMomentCompression = new List<double>();

        /// <summary>
        /// Steel shear strength of the concrete section required to sustain the loads as a function of depth
        /// </summary>
        protected List<double> m_CphiVs = new List<double>();
        /// <summary>
        /// Sets chart defaults only: marker placements, all four markers visible, and the curve
        /// colors and point shapes for each direction.
        /// </summary>
        public CHFADAlgorithms() : base()
        {
            m_UpliftShearMarkerlocation = System.Drawing.ContentAlignment.BottomRight;
            m_UpliftMomentMarkerlocation = System.Drawing.ContentAlignment.TopLeft;

            m_UpliftShearMarkerVisible = true;
            m_UpliftMomentMarkerVisible = true;

            m_CompressionShearMarkerlocation = System.Drawing.ContentAlignment.BottomRight;
            m_CompressionMomentMarkerlocation = System.Drawing.ContentAlignment.TopLeft;

            m_CompressionShearMarkerVisible = true;
            m_CompressionMomentMarkerVisible = true;


            // TORDERIO chart curve colors
            mColorUplift = Color.FromArgb(255, 128, 128, 255);
            // Uplift and compression curves get distinct colors so that both can share one chart.
            mColorCompression = Color.FromArgb(255, 171, 38, 62);

            // Chart curve of point shapes
            mPointShapeUplift = (PointShape)6;
            // Point shapes are cast from integers to the Nevron PointShape enum so the two curves
            // use different markers.
            mPointShapeCompression = (PointShape)11;
        }

        /// <summary>
        /// Sets the shear and moment marker visibilities in TORDERIO chart
        /// </summary>
        /// <param name="Direction">The force direction marker to be changed Uplift or Compression</param>
        /// <param name="Type">The load type either Shear or Moment</param>
        /// <param name="Value">To set the marker visible or unvisible in the chart</param>
        public void SetMarkerVisibility(ForceDirection Direction, ForceType Type, bool Value)
        {
            // A direction outside Uplift and Compression matches no case and changes nothing.
            switch (Direction)
            {
            case ForceDirection.Uplift:
                // The else-if leaves every flag unchanged for a ForceType other than Shear or
                // Moment.
                if (Type == ForceType.Shear)
                {
                    m_UpliftShearMarkerVisible = Value;
                }
                else if (Type == ForceType.Moment)
                {
                    m_UpliftMomentMarkerVisible = Value;
                }
                break;
            case ForceDirection.Compression:
                if (Type == ForceType.Shear)
                {
                    m_CompressionShearMarkerVisible = Value;
                }
                else if (Type == ForceType.Moment)
                {
                    m_CompressionMomentMarkerVisible = Value;
                }
                break;
            }
        }
    }
}
