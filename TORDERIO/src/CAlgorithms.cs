/*
 * Computes how a pole or drilled shaft embedded in layered ground deflects and resists a lateral
 * load applied above the groundline, and then sizes the longitudinal steel and tie spacing of its
 * round concrete section. All working values live in protected fields that the methods read and
 * overwrite, so the call order matters. Derived classes implement Process and GenerateConcrete:
 * LoadGeotechnicalLayer, then Input and Generate, SlicesPU, then the capacity and load-deflection
 * steps, and finally InternalForces builds the plot lists that the design and result properties
 * read. The concrete steps need C_props, Bar_props and Lump_As before Mcap, which Design_For_M and
 * Find_rho call repeatedly while bisecting.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Linq;
using System.Xml.Serialization;
using NLog;

namespace TORDERIO
{
    /// <summary>
    /// The ground is cut into slices 0.1 deep indexed 0..m_nele, and most per-slice values are
    /// dictionaries or arrays keyed by that slice index or by a layer index. The layer arrays hold
    /// 25 entries, so layer numbers must stay below 25.
    /// </summary>
    public abstract class CAlgorithms
    {

        #region Data members

        /// <summary>
        /// Used only by PointOfRotation when it falls back to regression, and by SaveXML when
        /// writing the dump fails.
        /// </summary>
        private static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Multiplies m_Vu and m_Mu_total in ResDesignShearLoad and ResDesignMoment; the nominal
        /// values themselves are not scaled.
        /// </summary>
        public const double StrengthFactor = 0.63;

        /// <summary>
        /// m_j is the step counter of PDeltaCurve, kept as a field. After that loop it holds 101.
        /// m_i_COR is the slice index that Vul treats as the slice where the side resistance
        /// changes direction.
        /// </summary>
        protected int m_RunNumber;
        protected int m_i_COR;
        protected int m_j;
        /// <summary>
        /// Count of layers typed Soil among the first ten loaded layers, set by Input. KDirect
        /// compares layer indices against it, and m_Ds is taken from the m_z entry at index
        /// m_nlaysoil - 1.
        /// </summary>
        protected int m_nlaysoil;

        /// <summary>
        /// m_nele is the index of the last slice, so there are m_nele + 1 slices. m_base_layer is
        /// the layer holding that last slice and supplies the modulus for the base springs. m_nlay
        /// caps the layer index that Generate can assign.
        /// </summary>
        protected int m_nele;
        protected int m_base_layer;
        protected int m_nlay;
        protected bool m_SideShearSpring;
        protected bool m_BaseShearSpring;
        protected bool m_BaseMomentSpring;
        protected PoleType m_ptype;

        /// <summary>
        /// m_B is written by both EqDrillDiameter (absolute value) and EqDiameterOfShaft (as
        /// given). m_zw is the depth from which 62.4 is taken off the unit weight in EffectiveQ and
        /// BHDirect.
        /// </summary>
        protected double m_B;
        protected double m_D;
        protected double m_zw;

        protected double m_Mu_total;
        protected double m_Pappl;
        protected double m_Qappl;
        protected double m_Mappl;
        /// <summary>
        /// Distance from the load point down to the groundline, set in Input as m_Mappl / m_Qappl +
        /// m_stick. It is the lever arm for the applied load in COR, Vul, Deflections and Diagrams.
        /// </summary>
        protected double m_eccen;

        protected double m_NominalVertical;
        protected double m_DesignlVertical;

        /// <summary>
        /// m_Vu is the lateral load capacity found by Vul. PDeltaCurve splits it into 100 load
        /// steps. m_Vb, m_Mb and m_side_M are base shear, base moment and side moment limits that
        /// enter COR, Vul and the base spring cutoffs.
        /// </summary>
        protected double m_Vu;
        protected double m_side_M;
        /// <summary>
        /// Scratch value shared by pu and Vul. After Vul it holds the bisected lever arm of the
        /// split slice.
        /// </summary>
        protected double m_x;
        protected double m_Vb;
        protected double m_Mb;

        /// <summary>
        /// Properties of the annulus material around a direct-embedded pole: unit weight, cohesion,
        /// modulus (stored times 144), friction angle and thickness. They are used by BHDirect,
        /// KDirect, DirectEqK and defpar.
        /// </summary>
        protected double m_agamma;
        protected double m_can;
        protected double m_ea;
        protected double m_phia;
        protected double m_ta;
        /// <summary>
        /// m_Ds is the depth used in the drilled-shaft soil stiffness, capped at m_D. m_stick is
        /// the length above the groundline.
        /// </summary>
        protected double m_Ds;
        protected double m_stick;
        /// <summary>
        /// Entries of the symmetric 2x2 stiffness matrix that relates groundline force and moment
        /// to groundline deflection and rotation. TangentK and InternalForces rebuild them before
        /// each Deflections call.
        /// </summary>
        protected double m_K11;
        protected double m_K12;
        protected double m_K22;
        /// <summary>
        /// Running rotation and deflection at the groundline during PDeltaCurve. KDrilled, KDirect
        /// and BaseKs read them to find where each spring is on its force-deflection curve.
        /// </summary>
        protected double m_theta;
        protected double m_delta;
        /// <summary>
        /// Residual deflection and rotation set by PermanentDR, equal to the total response minus
        /// twice the half-load response.
        /// </summary>
        protected double m_deltar;
        protected double m_thetar;
        protected double m_totalDeflection;
        protected double m_totalRotation;
        protected double m_LoadRatio;

        /// <summary>
        /// Maps each slice index to the layer index it lies in, filled by Generate.
        /// </summary>
        protected Dictionary<int, int> m_layer = new Dictionary<int, int>();
        protected LayerTypes[] m_material = new LayerTypes[25];
        protected List<double> m_PlotDepth = new List<double>();
        protected List<double> m_PlotDeflection = new List<double>();
        protected List<double> m_PlotShear = new List<double>();
        protected List<double> m_PlotMoment = new List<double>();
        protected List<double> m_PlotLateralPressure = new List<double>();
        /// <summary>
        /// One row per PDeltaCurve step: deflection times 12, load times m_eccen, and rotation in
        /// degrees.
        /// </summary>
        protected List<double[]> m_DetailedPerformance = new List<double[]>();

        protected bool m_Processed;
        protected int m_barN;
        protected int m_tieN;
        protected double m_r;
        protected double m_fy;
        protected double m_fytie;
        protected double m_fc;
        protected double m_Pa;
        protected double m_Mmax;
        protected double m_beta1;
        protected double m_rho;
        protected double m_rho1;
        protected double m_rhomin;
        protected double m_rhoCustomized;
        protected double m_dMax;
        protected double m_Vmax;

        /// <summary>
        /// Per-slice ultimate lateral resistance per unit depth (m_p_ult), effective overburden at
        /// slice mid-depth (m_q_eff), and the moment cap for the rotational spring of the slice
        /// (m_ssm).
        /// </summary>
        protected Dictionary<int, double> m_p_ult = new Dictionary<int, double>();
        protected Dictionary<int, double> m_q_eff = new Dictionary<int, double>();
        protected Dictionary<int, double> m_ssm = new Dictionary<int, double>();
        protected double[] m_c = new double[25];
        protected double[] m_crock = new double[25];
        protected double[] m_es = new double[25];
        protected double[] m_gamma = new double[25];
        protected double[] m_phi = new double[25];
        protected double[] m_z = new double[25];
        /// <summary>
        /// Two-point brackets around the applied load (m_Q, m_dQ, m_rQ) and around half of it (the
        /// half arrays). PDeltaCurve fills them and Interpolate reads the first set.
        /// </summary>
        protected double[] m_Q = new double[2];
        protected double[] m_dQ = new double[2];
        protected double[] m_rQ = new double[2];
        protected double[] m_d_halfQ = new double[2];
        protected double[] m_r_halfQ = new double[2];
        protected double[] m_halfQ = new double[2];
        /// <summary>
        /// Bar diameters and areas indexed by m_barN and m_tieN. Bar_props replaces both arrays
        /// with the bar table.
        /// </summary>
        protected double[] m_diam = new double[19];
        protected double[] m_Ab = new double[19];

        /// <summary>
        /// m_As2 is the steel area assigned to each of the 18 lumped bar positions. m_et is the
        /// strain at the last lumped bar from Steel_P_M, which phi then negates in place.
        /// </summary>
        protected double m_As2;
        protected double m_et;
        protected double m_Pc;
        protected double m_Mc;
        protected double m_Ps;
        protected double m_Ms;
        /// <summary>
        /// m_cc is the trial neutral-axis depth that Mcap bisects. m_y holds the 18 lumped bar
        /// offsets from Lump_As.
        /// </summary>
        protected double m_cc;
        protected double[] m_y = new double[18];

        protected int m_Nbars;
        protected int m_BarMultiple;
        protected double m_totalAs;
        protected double m_mins;
        protected double m_spacing;

        protected double m_phiMn;
        protected double m_phiPn;
        protected double m_phiVc;
        protected List<double> m_TieBarSpacing = new List<double>();
        protected List<double> m_phiVs = new List<double>();

        protected double m_Mdes;

        protected List<int> m_NbarsList = new List<int>();

        protected long m_ControllingLoadIndex;

        protected long m_CaseID;

        /// <summary>
        /// Choose the concrete shear stress multiplier in Design_for_V and the lower limit in
        /// rhomin.
        /// </summary>
        protected CConcrete.ShearStress shearStressMethod;
        protected CConcrete.MinLongitudinalSteelRatio minLongitudinalSteelRatioMethod;

        #endregion

        /// <summary>
        /// Input reads the active case and prepares soil values. Run it once after every
        /// LoadGeotechnicalLayer call, because each run multiplies m_es by 144 again.
        /// </summary>
        public abstract void Process( );
        public abstract void GenerateConcrete( );

        protected void Input( )
        {
            int i;
            long l_CaseID = 0;
            CCase l_cCase = null;
            CGeotechnical l_cGeotechnical = null;

            // The active case ID must be in CaseCollection, and that case's GeotechnicalID in
            // GeotechnicalCollection. Otherwise the null locals are dereferenced below.
            l_CaseID = CSystemState.ActiveCaseID;

            System.Collections.Generic.Dictionary<long, CCase> l_CaseCollection = CSystemState.CaseCollection;
            System.Collections.Generic.Dictionary<long, CGeotechnical> l_GeotechnicalCollection = CSystemState.GeotechnicalCollection;

            if (l_CaseCollection.ContainsKey(l_CaseID))
            {
                l_cCase = l_CaseCollection[l_CaseID];
            }

            if (l_GeotechnicalCollection.ContainsKey(l_cCase.GeotechnicalID))
            {
                l_cGeotechnical = l_GeotechnicalCollection[l_cCase.GeotechnicalID];
            }

            m_nlaysoil = 0;
            // Stops at the first null layer, or after ten layers. Layer properties are not read
            // here; they must already be in the arrays from LoadGeotechnicalLayer.
            for ( i = 0; i < 10; i++ )
            {
                if ( l_cGeotechnical.Layers[ i ] == null ) break;
                // Scales the stored modulus to the same units as m_ea, which EqPressuremeter also
                // multiplies by 144. For example, 100 becomes 14400.
                m_es[ i ] = m_es[ i ] * 144.0;
                if ( l_cGeotechnical.Layers[ i ].LayerType == LayerTypes.Soil )
                {
                    m_nlaysoil = m_nlaysoil + 1;
                }
            }
            m_Ds = 0;
            if ( m_nlaysoil >= 1 )
            {
                // With two soil layers, m_Ds is m_z[1], the depth given for layer index 1. With no
                // soil layers it stays 0.
                m_Ds = m_z[ m_nlaysoil - 1 ];
            }
            if ( m_Ds > m_D ) m_Ds = m_D;
            // Example: m_Mappl 100, m_Qappl 10 and m_stick 5 give m_eccen 15. A zero shear load
            // makes this infinite or NaN.
            m_eccen = m_Mappl / m_Qappl + m_stick;
        }

        /// <summary>
        /// Assigns each 0.1-deep slice to a layer. Slice i has its bottom at 0.1(i+1). j only moves
        /// forward, so layer depths must be in increasing order. Example: m_z = {2.0, 5.0} and m_D
        /// = 3 put slices 0-19 in layer 0 and slices 20-29 in layer 1, with m_nele = 29.
        /// </summary>
        protected void Generate( )
        {
            double depth = 0.1;
            int j = 0;
            int i;

            // m_z may have roundoff error.  Use a new array.
            double[] z = new double[ m_z.Length ];
            for ( i = 0; i < z.Length; i++ )
            {
                z[ i ] = Math.Round( m_z[ i ], 1 );
            }

            i = 0;
            while ( depth <= m_D )
            {
                // Moves to the next layer while the slice bottom lies below the current layer
                // bottom, but never past m_nlay.
                while ( depth > z[ j ] && j < m_nlay )
                {
                    j = j + 1;
                }
                m_layer[ i ] = j;
                i++;
                // Rounding stops repeated 0.1 additions from drifting to values such as
                // 2.0000000001, which would push a slice into the next layer.
                depth = Math.Round( depth + 0.1, 1 );
            }
            // Truncates, so m_D = 3.05 gives 30 - 1 = 29. This matches the 30 entries the loop
            // writes, because depth stops at 3.0.
            m_nele = (int)( m_D * 10 ) - 1;
            m_base_layer = m_layer[ m_nele ];
        }

        /// <summary>
        /// Fills m_q_eff and then m_p_ult for every slice. Pole types other than the two listed
        /// leave m_p_ult as it was.
        /// </summary>
        protected void SlicesPU( )
        {
            EffectiveQ( );
            switch ( m_ptype )
            {
                case PoleType.DrilledShaft:
                    BHDrilled( );
                    break;
                case PoleType.DirectEmbeddedPole:
                    BHDirect( );
                    break;
            }
        }

        /// <summary>
        /// Adds the total moment of all resistance about the load point: base shear at lever m_D +
        /// m_eccen, m_side_M, m_Mb, and each slice force 0.1 * m_p_ult at lever m_eccen plus its
        /// mid-depth. It then accumulates the slice moments from the top and returns one more than
        /// the last index whose running sum is still at most half the total. If slice 0 alone
        /// exceeds half, the result is 1.
        /// </summary>
        protected int COR( )
        {
            int i, neglect_e;
            double ele;
            double moment;

            moment = m_Vb * ( m_D + m_eccen ) + m_side_M + m_Mb;
            for ( i = 0; i <= m_nele; i++ )
            {
                ele = m_eccen + 0.1 * i + 0.05;
                moment = moment + ele * 0.1 * m_p_ult[ i ];
            }

            double sum = 0;
            neglect_e = 0;
            for ( i = 0; i <= m_nele; i++ )
            {
                ele = m_eccen + 0.1 * i + 0.05;
                sum = sum + ele * 0.1 * m_p_ult[ i ];
                if ( sum <= moment / 2.0 ) neglect_e = i;
            }
            return neglect_e + 1;
        }

        /// <summary>
        /// Builds the nonlinear load-deflection response by applying m_Vu in 100 equal increments.
        /// Each step rebuilds the tangent stiffness from the current state with TangentK, solves
        /// for the increment with Deflections, and accumulates m_delta and m_theta. The bracket
        /// arrays are zeroed first, so a target that is never reached leaves zeros behind.
        /// </summary>
        protected void PDeltaCurve( )
        {
            int i, j;
            double d_V, d_inc;

            m_delta = 0;
            m_theta = 0;
            double delta, theta;
            d_V = 0;
            i = 0;
            j = 0;
            m_dQ[ 0 ] = 0.0;
            m_rQ[ 0 ] = 0.0;
            m_Q[ 0 ] = 0.0;
            m_d_halfQ[ 0 ] = 0.0;
            m_r_halfQ[ 0 ] = 0.0;
            m_halfQ[ 0 ] = 0.0;
            m_dQ[ 1 ] = 0.0;
            m_rQ[ 1 ] = 0.0;
            m_Q[ 1 ] = 0.0;
            m_d_halfQ[ 1 ] = 0.0;
            m_r_halfQ[ 1 ] = 0.0;
            m_halfQ[ 1 ] = 0.0;
            m_DetailedPerformance.Clear();
            // m_Vu must already be set by Vul. For example, m_Vu = 50 gives steps of 0.5.
            d_inc = m_Vu / 100.0;
            for ( m_j = 1; m_j <= 100; m_j++ )
            {
                // Checked before the increment is applied, so the stored state belongs to load
                // d_V. Example with m_Qappl 10.2 and step 0.5: 9.5 is 0.7 away and is skipped,
                // 10.0 fills slot 0 and 10.5 fills slot 1. If m_Qappl lies beyond m_Vu plus one
                // step, neither slot is filled and Interpolate later returns NaN.
                if ( Math.Abs( m_Qappl - d_V ) <= d_inc )
                {
                    m_dQ[ i ] = m_delta;
                    m_rQ[ i ] = m_theta;
                    m_Q[ i ] = d_V;
                    i++;
                }
                // Same bracketing for half the applied load, which PermanentDR uses.
                if ( Math.Abs( 0.5 * m_Qappl - d_V ) <= d_inc )
                {
                    m_d_halfQ[ j ] = m_delta;
                    m_r_halfQ[ j ] = m_theta;
                    m_halfQ[ j ] = d_V;
                    j++;
                }
                TangentK( );
                Deflections( d_inc, out delta, out theta );
                m_delta += delta;
                m_theta += theta;
                d_V += d_inc;
                // The deflection is multiplied by 12, the load by its lever arm m_eccen, and the
                // rotation is converted to degrees because 45 / atan(1) equals 180 / pi.
                double[] perf_pt = { 12 * m_delta, d_V * m_eccen, m_theta * 45 / Math.Atan( 1.0 ) };
                m_DetailedPerformance.Add( perf_pt );
            }
        }

        /// <summary>
        /// Replaces the tangent stiffness with secant (equivalent) stiffness at the interpolated
        /// applied-load state. It re-solves for the full m_Qappl in one step and passes the slice
        /// springs to Diagrams. k_o holds lateral springs and k_y rotational ones. They are passed
        /// to Diagrams in the order k_y, k_o, so there p_ky is the lateral spring and p_ko the
        /// rotational one.
        /// </summary>
        protected void InternalForces( )
        {
            int i, j;
            Dictionary<int, double> k_o = new Dictionary<int, double>();
            Dictionary<int, double> k_y = new Dictionary<int, double>();
            double delta;
            double theta;
            double bz;
            double k_bh;
            double k_br;
            Interpolate( out delta, out theta );
            m_K11 = 0;
            m_K12 = 0;
            m_K22 = 0;
            for ( i = 0; i <= m_nele; i++ )
            {
                bz = 0.1 * i + 0.05;
                // Lateral displacement at the slice mid-depth for a rigid body that translates by
                // delta and rotates by theta about the groundline.
                double local_delta = Math.Abs( delta - theta * bz );
                j = m_layer[ i ];
                double lE_g = m_es[ j ];
                double pu = m_p_ult[ i ];
                double mc = m_ssm[ i ];
                if ( m_ptype == PoleType.DrilledShaft )
                {
                    DrilledEqK( j, lE_g, pu, mc, out k_bh, out k_br, local_delta, theta );
                }
                else
                {
                    DirectEqK( j, lE_g, pu, mc, out k_bh, out k_br, local_delta, theta );
                }
                // With side shear off, the rotational spring of each slice is dropped but the
                // lateral spring stays.
                if ( !m_SideShearSpring ) k_br = 0.0;
                k_o[ i ] = k_bh;
                k_y[ i ] = k_br;
                // A spring k at depth bz adds k to K11, -k*bz to K12 and k*bz^2 to K22, because
                // its displacement is delta - theta*bz. The rotational spring adds only to K22.
                m_K11 = m_K11 = m_K11 + k_bh;
                m_K12 = m_K12 - k_bh * bz;
                m_K22 = m_K22 + k_bh * bz * bz + k_br;
            }
            // The base springs act at depth m_D and are added the same way, each controlled by its
            // own flag.
            BaseEqK( delta, theta, out k_bh, out k_br );
            if ( !m_BaseShearSpring ) k_bh = 0.0;
            if ( !m_BaseMomentSpring ) k_br = 0.0;
            m_K11 = m_K11 + k_bh;
            m_K12 = m_K12 - k_bh * m_D;
            m_K22 = m_K22 + k_bh * m_D * m_D + k_br;
            // The delta and theta from Interpolate were only used to pick the secant stiffness.
            // The values passed to Diagrams come from this solve.
            Deflections( m_Qappl, out delta, out theta );
            Diagrams( delta, theta, k_y, k_o, k_bh, k_br );
        }

        /// <summary>
        /// Interpolates the total response at m_Qappl, then halves m_Qappl for a moment and copies
        /// the half-load brackets over the main ones to interpolate the half-load response. The
        /// residual is the total minus twice the half-load value; for example, total 1.0 and half
        /// 0.4 give 0.2. The main brackets are left holding half-load data, so any Interpolate call
        /// after this sees those.
        /// </summary>
        protected void PermanentDR( )
        {
            Interpolate( out m_totalDeflection, out m_totalRotation );
            m_Qappl /= 2.0;
            m_Q[0] = m_halfQ[0];
            m_dQ[0] = m_d_halfQ[0];
            m_rQ[0] = m_r_halfQ[0];
            m_Q[1] = m_halfQ[1];
            m_dQ[1] = m_d_halfQ[1];
            m_rQ[1] = m_r_halfQ[1];
            Interpolate( out m_deltar, out m_thetar );
            m_Qappl *= 2.0;
            m_deltar = m_totalDeflection - 2.0 * m_deltar;
            m_thetar = m_totalRotation - 2.0 * m_thetar;
        }

        /// <summary>
        /// Starting at row StartingIn, it walks DetailedPerformance for the first w where half the
        /// load-moment of row Of lies between rows w and w+1. It stops at count - 2 if no row
        /// matches. Example: moments 0,1,2,3,4 with Of = 4 give half = 2, found between rows 1 and
        /// 2, so it returns 1. If the half value is below row 0, it returns StartingIn unchanged.
        /// StartingIn + 1 must be a valid row.
        /// </summary>
        protected int SearchHalfLoad( int Of, int StartingIn )
        {
            int w = StartingIn;
            int i = Of;
            int count = m_DetailedPerformance.Count;
            bool flag = m_DetailedPerformance[ i ][ 1 ] / 2.0 >= m_DetailedPerformance[ 0 ][ 1 ];
            while ( flag )
            {
                if ( ( m_DetailedPerformance[ i ][ 1 ] / 2.0 >= m_DetailedPerformance[ w ][ 1 ] && m_DetailedPerformance[ i ][ 1 ] / 2.0 <= m_DetailedPerformance[ w + 1 ][ 1 ] ) || ( w + 1 == count - 1 ) )
                {
                    flag = false;
                }
                else
                {
                    w++;
                }
            }
            return w;
        }

        /// <summary>
        /// Accumulates overburden at each slice mid-depth. Slice 0 gets 0.05 of weight and each
        /// later slice adds 0.1, the distance between mid-depths. Once a mid-depth reaches m_zw,
        /// 62.4 is taken from every later unit weight, and the sum is divided by 1000. Example:
        /// unit weight 120 above m_zw gives 0.006, then 0.018.
        /// </summary>
        protected void EffectiveQ( )
        {
            double depth = 0.05;
            int i, j;

            j = m_layer[ 0 ];
            double wgamma = 0;

            if ( depth >= m_zw ) wgamma = 62.4;
            m_q_eff[ 0 ] =  (double)( 0.05 * ( m_gamma[ j ] - wgamma ) / 1000.0 );

            for ( i = 1; i <= m_nele; i++ )
            {
                j = m_layer[ i ];
                if ( 0.1 * i + 0.05 >= m_zw ) wgamma = 62.4;
                m_q_eff[i] = m_q_eff[ i - 1 ] + 0.1 * ( m_gamma[ j ] - wgamma ) / 1000.0;
            }
        }

        /// <summary>
        /// For each slice, it gets depth-dependent coefficients for the layer's friction angle at
        /// the slice mid-depth and multiplies the cohesion and overburden terms by the diameter to
        /// get resistance per unit depth.
        /// </summary>
        protected void BHDrilled( )
        {
            int i, j;
            double depth;
            double kc = 0;
            double kq = 0;

            for ( i = 0; i <= m_nele; i++ )
            {
                depth = 0.1 * i + 0.05;
                j = m_layer[ i ];
                BHCoeffs( m_B, depth, m_phi[ j ], out kc, out kq );
                m_p_ult[ i ] = ( m_c[ j ] * kc + m_q_eff[ i ] * kq ) * m_B;
            }
        }

        /// <summary>
        /// For a pole set in an annulus, it works out four candidate resistances per slice and
        /// combines them in pu. p1 is the native ground at diameter m_B and p2 the native ground at
        /// the outer diameter m_B + 2*m_ta. p4 is the annulus material with its own overburden, and
        /// p3 is the annulus material with reduced friction and cohesion.
        /// </summary>
        protected void BHDirect( )
        {
            int i, j;
            double depth;
            double kc = 0;
            double kq = 0;
            double diameterA;
            double p1;
            double p2;
            double p3;
            double p4;
            double Ea;

            diameterA = m_B + 2.0 * m_ta;
            for ( i = 0; i <= m_nele; i++ )
            {
                depth = 0.1 * i + 0.05;
                j = m_layer[ i ];
                BHCoeffs( m_B, depth, m_phi[ j ], out kc, out kq );
                p1 = ( m_c[ j ] * kc + m_q_eff[ i ] * kq ) * m_B;
                BHCoeffs( diameterA, depth, m_phi[ j ], out kc, out kq );
                p2 = ( m_c[ j ] * kc + m_q_eff[ i ] * kq ) * diameterA;
                double agq = 0;
                agq = m_agamma * depth / 1000.0;
                // Subtracts 0.0624 for each unit of depth below m_zw, which is the 62.4 used in
                // EffectiveQ after the same division by 1000.
                if ( depth > m_zw ) agq = agq - 0.0624 * ( depth - m_zw );
                BHCoeffs( m_B, depth, m_phia, out kc, out kq );
                p4 = ( m_can * kc + agq * kq ) * m_B;
                double dampa;
                LayerTypes mt = m_material[ j ];
                Ea = m_es[ j ];
                // Reduced friction angle atan(0.7 * tan(m_phia)), converted back to degrees for
                // BHCoeffs.
                double t = 0.7 * Math.Tan( m_phia * Math.PI / 180.0 );
                dampa = 180.0 / Math.PI * Math.Atan( t );
                BHCoeffs( m_B, depth, dampa, out kc, out kq );
                p3 = ( 0.67 * m_can * kc + agq * kq ) * m_B;
                mt = m_material[ j ];
                Ea = m_es[ j ];
                m_p_ult[ i ] = pu(p1,p2,p3,p4,m_B,m_ta,mt,m_ea,Ea);
            }
        }

        /// <summary>
        /// The weight f of the annulus value grows with thickness: f = atan(ta / sqrt(B^2 - ta^2))
        /// / (pi/2), and f = 1 once ta exceeds B. Example: ta = 0.5B gives atan(0.577) = pi/6, so f
        /// = 1/3. The two values are combined harmonically, then raised to at least p3 and cut to
        /// at most p2. Because p2 is applied last, it wins when p3 &gt; p2.
        /// </summary>
        protected double pu( double p_p1, double p_p2, double p_p3, double p_p4, double p_B, double p_ta, LayerTypes p_mt, double p_Ea, double p_E )
        {
            double f;
            if ( p_ta > m_B )
            {
                f = 1;
            }
            else
            {
                m_x = m_B * m_B - p_ta * p_ta;
                m_x = System.Math.Pow( m_x, 0.5 );
                f = Math.Atan( p_ta / m_x ) / ( Math.PI / 2 );
            }
            double p;
            // A zero p1 or p4 makes its term infinite, so p becomes 0 and the p3 floor applies.
            p = ( 1 - f ) / p_p1 + f / p_p4;
            p = 1 / p;
            if ( p < p_p3 ) p = p_p3;
            if ( p > p_p2 ) p = p_p2;
            return p;
        }

        /// <summary>
        /// Finds the lateral capacity by balancing moments about the load point. Slices above
        /// m_i_COR push one way and slices below it, plus the base shear and moments, push the
        /// other. The slice at m_i_COR is split at the point where the two moment sums match. m_Vu
        /// is then the resultant of the two sides.
        /// </summary>
        protected void Vul( )
        {
            int i;
            double neg_moment;
            double pos_moment;
            double half_area;
            double negative_v;
            double positive_v;
            double x_left = 0;
            double x_right = 0;
            double y_bn_left;

            m_Vu = 0;
            half_area = 0;
            neg_moment = 0;
            pos_moment = m_Vb * ( m_D + m_eccen ) + m_side_M + m_Mb;
            negative_v = 0;
            positive_v = m_Vb;
            // m_x becomes m_eccen + 0.1*i + 0.05 at slice i, the same lever arm COR uses.
            m_x = m_eccen - 0.05;
            for ( i = 0; i <= m_nele; i++ )
            {
                m_x = m_x + 0.1;
                if ( i < m_i_COR )
                {
                    negative_v = negative_v + 0.1 * m_p_ult[ i ];
                    neg_moment = neg_moment + 0.1 * m_p_ult[ i ] * m_x;
                }
                else if ( i > m_i_COR )
                {
                    positive_v = positive_v + 0.1 * m_p_ult[ i ];
                    pos_moment = pos_moment + 0.1 * m_p_ult[ i ] * m_x;
                }
                else
                {
                    x_left = m_x - 0.05;
                    x_right = m_x + 0.05;
                    half_area = m_p_ult[ i ];
                }
            }
            y_bn_left = x_left;
            // Fourteen halvings narrow the 0.1-wide split slice to about 0.1 / 16384. The parts
            // above and below the split point add their force times the lever arm of their
            // centroid.
            for ( i = 0; i <= 13; i++ )
            {
                m_x = ( x_left + x_right ) / 2.0;
                double neg_moment2 = neg_moment + ( m_x - y_bn_left ) * half_area * ( y_bn_left + m_x ) / 2.0;
                double pos_moment2 = pos_moment + ( 0.1 + y_bn_left - m_x ) * half_area * ( y_bn_left + m_x + 0.1 ) / 2.0;
                // When the lower side still has more moment, the split point moves down.
                if ( pos_moment2 >= neg_moment2 )
                {
                    x_left = m_x;
                }
                else
                {
                    x_right = m_x;
                }
            }
            negative_v = negative_v + ( m_x - y_bn_left ) * half_area;
            positive_v = positive_v + ( y_bn_left + 0.1 - m_x ) * half_area;
            m_Vu = negative_v - positive_v;
        }

        /// <summary>
        /// Returns the two coefficients for friction angle p_phi in degrees at the depth ratio x =
        /// depth / width. Each has the form (surface value + deep value * rate * x) / (1 + rate *
        /// x), so it starts at the surface value at x = 0 and tends to the deep value as x grows.
        /// </summary>
        protected void BHCoeffs( double p_pp, double p_z_i, double p_phi, out double p_Kc, out double p_Kq )
        {
            double t = 0;
            double aq;
            double aq1;
            double bq;
            double cosfi;
            double kq1;
            double kq_g;
            double kq_l;
            double eqn;
            double pee;
            double sine;
            double sy;
            double theta;
            double x = 0;
            t = p_phi * Math.PI / 180.0;
            x = p_z_i / p_pp;
            // With zero friction, Kq is 0 and Kc runs from (pi + 2)/2 at the surface toward
            // 1.58(pi + 2), with a fixed rate of 0.6547.
            if ( t <= 0.0 )
            {
                sine = Math.PI + 2.0;
                pee = sine / 2;
                kq_g = 1.58 * sine;
                cosfi = 0.6547;
                p_Kq = 0;
                eqn = 0;
            }
            else
            {
                sy = 1 - Math.Sin( t );
                bq = Math.Tan( t );
                kq1 = 1.58 + 4.09 * Math.Pow( bq, 4.0 );
                aq = Math.Tan( Math.PI / 4 + t / 2 );
                sine = ( Math.Exp( Math.PI * bq ) * aq * aq - 1.0 ) / bq;
                kq_g = sine * kq1;
                kq_l = kq_g * sy * bq;
                aq1 = Math.Cos( t ) * Math.Exp( ( t + Math.PI / 2.0 ) * bq ) * aq;
                pee = ( aq1 - 1.0 ) / bq;
                theta = aq1 - Math.Cos( t ) * Math.Exp( ( t - Math.PI / 2 ) * bq ) / aq;
                // aq1 is reused here for sin(pi/4 + t/2), after its earlier value has been folded
                // into pee and theta.
                aq1 = Math.Sin( Math.PI / 4 + t / 2 );
                cosfi = 2.0 * pee * aq1 / ( kq_g - pee );
                eqn = theta * sy * Math.Sin( t ) / ( ( kq_l - theta ) * aq1 );
                p_Kq = ( theta + kq_l * eqn * x ) / ( 1 + eqn * x );
            }
            p_Kc = ( pee + kq_g * cosfi * x ) / ( 1 + cosfi * x );
        }

        /// <summary>
        /// Rebuilds K11, K12 and K22 from tangent springs at the current m_delta and m_theta, the
        /// same assembly as InternalForces. PDeltaCurve calls it before every load increment.
        /// </summary>
        protected void TangentK( )
        {
            int i, j;
            double loc_z;
            double ko = 0;
            double ky = 0;
            double k_bh;
            double k_br;
            double pu;
            double mc;
            double es;

            m_K11 = 0;
            m_K12 = 0;
            m_K22 = 0;

            for ( i = 0; i <= m_nele; i++ )
            {
                loc_z = 0.1 * i + 0.05;
                j = m_layer[ i ];
                es = m_es[ j ];
                pu = m_p_ult[ i ];
                mc = m_ssm[ i ];
                if ( m_ptype == PoleType.DrilledShaft )
                {
                    KDrilled( j, es, pu, mc, out ko, out ky, loc_z );
                }
                else
                {
                    KDirect( j, es, pu, mc, out ko, out ky, loc_z );
                }
                if ( !m_SideShearSpring ) ky = 0.0;
                m_K11 = m_K11 + ko;
                m_K12 = m_K12 - ko * loc_z;
                m_K22 = m_K22 + ko * loc_z * loc_z + ky;
            }

            BaseKs( out k_bh, out k_br );
            if ( !m_BaseShearSpring ) k_bh = 0.0;
            if ( !m_BaseMomentSpring ) k_br = 0.0;
            m_K11 = m_K11 + k_bh;
            m_K12 = m_K12 - k_bh * m_D;
            m_K22 = m_K22 + k_bh * m_D * m_D + k_br;
        }

        /// <summary>
        /// Solves K11*delta + K12*theta = V and K12*delta + K22*theta = V*m_eccen for a load V
        /// acting at lever m_eccen. It eliminates delta to get theta, then back-substitutes.
        /// Example: K11 10, K12 -20, K22 100, V 1, m_eccen 2 give d = 60, theta = 0.0667 and delta
        /// = 0.233.
        /// </summary>
        protected void Deflections( double p_d_V, out double p_delta, out double p_theta )
        {
            // A K11 that is not positive is reported as error 3 through InpErrors. The solve below
            // then runs anyway.
            if ( m_K11 <= 0 )
            {
                InpErrors( 3 );
            }
            double d;
            d = m_K22 - m_K12 * m_K12 / m_K11;
            p_theta = p_d_V * ( m_eccen - m_K12 / m_K11 ) / d;
            p_delta = ( p_d_V - m_K12 * p_theta ) / m_K11;
        }

        /// <summary>
        /// Tangent lateral and rotational stiffness of one drilled-shaft slice at the current
        /// state. Soil follows a three-part curve: slope 2*kh up to 0.1*pu, then 0.65*kh up to pu,
        /// then zero. Rock has slope kh up to 0.8*pu, then 0.5*kh up to pu, then 0.05*kh. The
        /// rotational spring drops to zero once kr*m_theta reaches p_mu.
        /// </summary>
        protected void KDrilled( int p_lay, double p_E, double p_pu, double p_mu, out double p_kh, out double p_kr, double p_z_i )
        {
            double p;
            double t = 0;
            p = Math.Abs( m_delta - m_theta * p_z_i );
            if ( m_material[ p_lay ] == LayerTypes.Soil )
            {
                p_kh = 5.7 * p_E * Math.Pow( m_Ds / m_B, -0.4 );
                p_kr = 0.55 * m_B * m_B * p_E;
                t = 2.0 * p_kh;
                if (t * p > 0.1 * p_pu)
                {
                    // Removes the deflection used by the first segment, so the check below
                    // compares the total force with pu.
                    p -= 0.1 * p_pu / t;
                    t = 0.65 * p_kh;
                    if (0.1 * p_pu + t * p >= p_pu)
                    {
                        t = 0.0;
                    }
                }
                p_kh = t;
                if ( p_kr * m_theta >= p_mu ) p_kr = 0.0;
            }
            else
            {
                t = m_D - m_Ds;
                p_kh = 0.7 * p_E * Math.Pow( t / m_B, 0.75 );
                t = p_kh;
                if ( t * p >= 0.8 * p_pu )
                {
                    p -= 0.8 * p_pu / t;
                    t = 0.5 * p_kh;
                    if ( 0.8 * p_pu + t * p >= p_pu ) t = 0.05 * p_kh;
                }
                p_kh = t;
                p_kr = 0.1 * m_B * m_B * p_E;
                if ( p_kr * m_theta >= p_mu ) p_kr = 0;
            }
            // The stiffness per unit depth becomes the stiffness of one 0.1-thick slice.
            p_kh = 0.1 * p_kh;
            p_kr = 0.1 * p_kr;
        }

        /// <summary>
        /// Tangent stiffness of a direct-embedded slice with coefficients from defpar. t is the
        /// ratio of annulus to native modulus. With t = 1 the denominator is 1, so kh =
        /// E*t1*(D/B)^-beta and kr = sudsigma*m_ea*B^2. Layers indexed below m_nlaysoil lose
        /// lateral stiffness once the force exceeds pu. Other layers keep it up to 2*pu, stiffened
        /// by the factor 1 + p/m_ta.
        /// </summary>
        protected void KDirect( int p_lay, double p_E, double p_pu, double p_mu, out double p_kh, out double p_kr, double p_z_i )
        {
            double p;
            double t;
            double m;
            double mb;
            double ntense;
            double t1;
            double beta;
            double sudsigma;
            double psi;

            p = Math.Abs( m_delta - m_theta * p_z_i );
            mb = m_B + 2.0 * m_ta;
            mb = mb * mb;
            t = m_ea / p_E;
            m = Math.Pow( ( m_B + 2.0 * m_ta ) / m_B, 2.0 );
            defpar( p_E, out t1, out beta, out psi, out sudsigma, p_lay );
            ntense = Math.Pow( ( m_B + 2.0 * m_ta ) / m_B, -psi );
            p_kh = p_E * ( t1 * t * Math.Pow( m_D / m_B, -beta ) ) / ( 1.0 + t * ntense - ntense );
            p_kr = sudsigma * m_ea * ( m_B + 2.0 * m_ta ) * ( m_B + 2.0 * m_ta ) / ( m + t - 1.0 );
            if ( p_lay < m_nlaysoil )
            {
                if ( p_kh * p > p_pu )
                {
                    p_kh = 0;
                }
            }
            else
            {
                if ( p_kh * p > 2.0 * p_pu )
                {
                    p_kh = 0;
                }
                else
                {
                    p_kh = p_kh * ( 1.0 + p / m_ta );
                }
            }
            if ( p_kr * m_theta >= p_mu ) p_kr = 0;
            p_kh = 0.1 * p_kh;
            p_kr = 0.1 * p_kr;
        }

        /// <summary>
        /// Coefficients depend on n = log10(E / m_ea). Soil layers, and n &lt;= 0, use 5.7, 0.4,
        /// 0.4, 0.55. Between n = 0 and 1 they change linearly. Between 1 and 2 the first stays 3.3
        /// and the rest change linearly. Above 2 they are 3.3, 0.13, 1.75, 0.13. The pieces meet at
        /// n = 1 and n = 2; for example, b1 is 0.22 at n = 1 from both formulas.
        /// </summary>
        protected void defpar( double p_E, out double p_a1, out double p_b1, out double p_zeta, out double p_lambda, int p_lay )
        {
            double n;

            if ( m_material[ p_lay ] == LayerTypes.Soil )
            {
                p_a1 = 5.7;
                p_b1 = 0.4;
                p_zeta = 0.4;
                p_lambda = 0.55;
                return;
            }
            n = Math.Log10( p_E / m_ea );
            p_a1 = 3.3;
            p_b1 = 0.13;
            p_zeta = 1.75;
            p_lambda = 0.13;
            if ( n <= 0 )
            {
                p_a1 = 5.7;
                p_b1 = 0.4;
                p_zeta = 0.4;
                p_lambda = 0.55;
                return;
            }

            if ( n <= 1 )
            {
                p_a1 = 5.7 - 2.4 * n;
                p_b1 = 0.4 - 0.18 * n;
                p_zeta = 0.4 + 1.27 * n;
                p_lambda = 0.55 - 0.39 * n;
                return;
            }

            if ( n <= 2 )
            {
                p_b1 = 0.31 - 0.09 * n;
                p_zeta = 1.59 + 0.08 * n;
                p_lambda = 0.19 - 0.03 * n;
            }
        }

        /// <summary>
        /// Base translational and rotational springs. atan(1) is pi/4, so the base area and moment
        /// terms use pi*B^2/4-type factors. Each spring is zeroed once its force at the current
        /// groundline state reaches m_Vb or m_Mb.
        /// </summary>
        protected void BaseKs( out double Kbh, out double Kbr )
        {
            double d = 0;

            d = Math.Abs( m_delta - m_theta * m_D );
            double es = m_es[ m_base_layer ];
            Kbh = Math.Atan( 1.0 ) * m_B * es * 2.1 * Math.Pow( m_D / m_B, -0.15 );
            Kbr = Math.Atan( 1.0 ) * m_B * m_B * m_B * es * 0.24 * Math.Pow( m_D / m_B, 0.4 );
            if ( Kbh * d >= m_Vb ) Kbh = 0;
            if ( Kbr * m_theta >= m_Mb ) Kbr = 0;
        }

        protected void InpErrors( int p_Error )
        {
            switch ( p_Error )
            {
                case 1: break;
                case 2: break;
                case 3:
                    break;
                case 4: break;
            }
        }

        /// <summary>
        /// Interpolates linearly in load between the two bracket points. Example: m_Q = {10, 10.5}
        /// and m_Qappl 10.2 give k = 0.6, so the result is 0.6 of slot 0 plus 0.4 of slot 1. Equal
        /// bracket loads make k a division by zero.
        /// </summary>
        protected void Interpolate( out double p_delta, out double p_theta )
        {
            double k = 0;
            k = ( m_Q[ 1 ] - m_Qappl ) / ( m_Q[ 1 ] - m_Q[ 0 ] );
            p_theta = k * m_rQ[ 0 ] + ( 1 - k ) * m_rQ[ 1 ];
            p_delta = k * m_dQ[ 0 ] + ( 1 - k ) * m_dQ[ 1 ];
        }

        /// <summary>
        /// Secant version of KDrilled. It finds the force on the same curve at deflection p_y and
        /// divides by p_y. Soil force is capped at pu, while rock continues past pu at 0.05*kh.
        /// Example in soil with kh 100, pu 10 and y 0.1: the force is 1 + 65*0.095 = 7.175, so kh
        /// becomes 71.75 before the 0.1 slice factor.
        /// </summary>
        protected void DrilledEqK( int p_lay, double p_E, double p_pu, double p_mu, out double p_kh, out double p_kr, double p_y, double p_theta )
        {
            double u = 0;
            double es;
            double ky = 0;
            double lk = 0;
            if ( m_material[ p_lay ] == LayerTypes.Soil )
            {
                p_kh = 5.7 * p_E * Math.Pow( m_Ds / m_B, -0.4 );
                p_kr = 0.55 * m_B * m_B * p_E;
                ky = 2.0 * p_kh;
                u = ky * p_y;
                if ( u > 0.1 * p_pu )
                {
                    lk = p_y - 0.1 * p_pu / ky;
                    ky = 0.65 * p_kh;
                    u = 0.1 * p_pu + ky * lk;
                }
                if ( u > p_pu )
                {
                    u = p_pu;
                }
            }
            else
            {
                es = m_D - m_Ds;
                p_kh = 0.7 * p_E * Math.Pow( es / m_B, 0.75 );
                p_kr = 0.1 * m_B * m_B * p_E;
                ky = p_kh;
                u = ky * p_y;
                if ( u >= 0.8 * p_pu )
                {
                    lk = p_y - 0.8 * p_pu / ky;
                    ky = 0.5 * p_kh;
                    u = 0.8 * p_pu + ky * lk;
                }
                if ( u >= p_pu )
                {
                    lk -= 0.2 * p_pu / ky;
                    ky = 0.05 * p_kh;
                    u = p_pu + ky * lk;
                }
            }
            p_kh = u / p_y;
            // The rotational spring is capped at the secant value that delivers exactly p_mu.
            if ( p_kr * p_theta >= p_mu ) p_kr = p_mu / p_theta;
            p_kh = 0.1 * p_kh;
            p_kr = 0.1 * p_kr;
        }

        /// <summary>
        /// Same elastic stiffness as KDirect, but as a secant: lateral force capped at pu for every
        /// layer and the rotational moment capped at p_mu.
        /// </summary>
        protected void DirectEqK( int p_lay, double p_E, double p_pu, double p_mu, out double p_kh, out double p_kr, double p_y, double p_theta )
        {
            double d;
            double t;
            double m;
            double mb;
            double ntense;
            double t1;
            double beta;
            double sudsigma;
            double psi;
            mb = m_B + 2.0 * m_ta;
            mb = mb * mb;
            t = m_ea / p_E;
            m = Math.Pow( ( m_B + 2.0 * m_ta ) / m_B, 2.0 );
            defpar( p_E, out t1, out beta, out psi, out sudsigma, p_lay );
            ntense = Math.Pow( ( m_B + 2.0 * m_ta ) / m_B, -psi );
            p_kh = p_E * ( t1 * t * Math.Pow( m_D / m_B, -beta ) ) / ( 1.0 + t * ntense - ntense );
            p_kr = sudsigma * m_ea * ( m_B + 2.0 * m_ta ) * ( m_B + 2.0 * m_ta ) / ( m + t - 1.0 );

            d = p_kh * p_y;
            if ( d > p_pu )
            {
                d = p_pu;
            }
            p_kh = d / p_y;
            if ( p_kr * p_theta > p_mu ) p_kr = p_mu / p_theta;
            p_kh = 0.1 * p_kh;
            p_kr = 0.1 * p_kr;
        }

        /// <summary>
        /// Secant base springs. When the elastic force or moment exceeds m_Vb or m_Mb, the spring
        /// is reduced so it carries exactly that limit.
        /// </summary>
        protected void BaseEqK( double delta, double theta, out double p_Kbh, out double p_Kbr )
        {
            double p = Math.Abs( delta - theta * m_D );
            double es = m_es[ m_base_layer ];
            p_Kbh = Math.Atan( 1.0 ) * m_B * es * 2.1 * Math.Pow( m_D / m_B, -0.15 );
            p_Kbr = Math.Atan( 1.0 ) * m_B * m_B * m_B * es * 0.24 * Math.Pow( m_D / m_B, 0.4 );
            if ( p_Kbh * p >= m_Vb ) p_Kbh = m_Vb / p;
            if ( p_Kbr * theta >= m_Mb ) p_Kbr = m_Mb / theta;
        }

        /// <summary>
        /// Walks down the slices from the groundline, recording depth, deflection times 12, shear,
        /// moment and lateral pressure. It starts from m_Qappl and m_Qappl * m_eccen at depth 0,
        /// and tracks the largest absolute moment with its depth and the largest absolute shear.
        /// For drilled shafts, above-ground points are then inserted at the front.
        /// </summary>
        protected void Diagrams( double p_delta, double p_theta, Dictionary<int, double> p_ko, Dictionary<int, double> p_ky, double p_Kbh, double p_Kbr )
        {
            int i;
            double moment;
            double shear;
            double sintheta_delta;
            double flp;
            double depth;

            depth = 0;
            shear = m_Qappl;
            moment = m_Qappl * m_eccen;
            flp = 0;
            sintheta_delta = p_delta;
            m_PlotDepth.Clear();
            m_PlotDeflection.Clear();
            m_PlotShear.Clear();
            m_PlotMoment.Clear();
            m_PlotLateralPressure.Clear();
            m_PlotDepth.Add(depth);
            m_PlotDeflection.Add( 12.0 * sintheta_delta );
            m_PlotShear.Add(shear);
            m_PlotMoment.Add(moment);
            m_PlotLateralPressure.Add(flp);
            m_Mmax = 0;
            m_dMax = 0;
            m_Vmax = 0;

            for ( i = 0; i <= m_nele; i++ )
            {
                depth = depth + 0.05;
                // The lateral force comes from the mid-depth deflection, but the point is recorded
                // at the slice bottom.
                sintheta_delta = p_delta - p_theta * depth;
                flp = p_ky[ i ] * sintheta_delta;
                depth = depth + 0.05;
                sintheta_delta = p_delta - p_theta * depth;
                // The moment changes by shear times 0.1, minus the slice force acting at 0.05,
                // minus the rotational spring moment.
                moment = moment + 0.1 * shear - 0.05 * flp - p_ko[ i ] * p_theta;
                shear = shear - flp;
                // Force divided by the slice face area 0.1 * m_B gives a pressure.
                flp = flp / ( 0.1 * m_B );
                m_PlotDepth.Add(depth);
                m_PlotDeflection.Add( 12.0 * sintheta_delta );
                m_PlotShear.Add(shear);
                m_PlotMoment.Add(moment);
                m_PlotLateralPressure.Add(flp);
                if ( Math.Abs( moment ) > m_Mmax )
                {
                    m_Mmax = Math.Abs( moment );
                    m_dMax = Math.Abs(depth);
                }
                if ( Math.Abs( shear ) > m_Vmax )
                {
                    m_Vmax = Math.Abs( shear );
                }
            }

            if ( m_ptype == PoleType.DrilledShaft )
            {
                double loc_y;
                double wz = m_stick;
                // (int)(m_stick * 10) points, inserted in order at the front. Example: m_stick 2
                // gives depths -2.0, -1.9 ... -0.1 ahead of the ground point.
                int flag = (int)( m_stick * 10.0 );
                for ( i = 0; i < flag; i++ )
                {
                    loc_y = p_delta + p_theta * wz;
                    double t;
                    // Above ground, HFAD and TFAD use m_Mappl - m_Qappl*wz. Other tools use
                    // m_Mappl + m_Qappl*(m_stick - wz), which is m_Mappl at the top.
                    if ( CToolControl.ActiveTool == CToolControl.ToolName.HFAD || CToolControl.ActiveTool == CToolControl.ToolName.TFAD )
                        t = m_Mappl - m_Qappl * wz;
                    else
                        t = m_Mappl + m_Qappl * ( m_stick - wz );
                    if ( Math.Abs( t ) > m_Mmax )
                    {
                        m_Mmax = Math.Abs( t );
                        m_dMax = -wz;
                    }
                    if ( Math.Abs( shear ) > m_Vmax )
                    {
                        m_Vmax = Math.Abs( shear );
                    }

                    m_PlotDepth.Insert(i, -wz);
                    m_PlotDeflection.Insert(i, 12.0 * loc_y);
                    m_PlotShear.Insert(i, m_Qappl);
                    m_PlotMoment.Insert(i, t);
                    m_PlotLateralPressure.Insert(i, 0.0);
                    wz = Math.Round( wz - 0.1, 1 );
                }
            }
        }

        /// <summary>
        /// Stores the raw values for layer p_LayerNo, which must be below 25. p_pressure is kept
        /// unscaled here and multiplied by 144 later in Input.
        /// </summary>
        public virtual void LoadGeotechnicalLayer( int p_LayerNo, LayerTypes p_LayerType, double p_depth, double p_TotalWeight, double p_pressure, double p_FrictionAngle, double p_ShearStrength, double p_RockShearStrength )
        {
            m_material[ p_LayerNo ] = p_LayerType;
            m_z[ p_LayerNo ] = p_depth;
            m_gamma[ p_LayerNo ] = p_TotalWeight;
            m_es[ p_LayerNo ] = p_pressure;
            m_phi[ p_LayerNo ] = p_FrictionAngle;
            m_c[ p_LayerNo ] = p_ShearStrength;
            m_crock[ p_LayerNo ] = p_RockShearStrength;
        }

        /// <summary>
        /// Returns the depth of the plot point with the smallest absolute deflection, taking the
        /// first one on ties. It returns NaN when the plot is empty. Unlike PointOfRotation it does
        /// not interpolate, so its precision is the 0.1 point spacing.
        /// </summary>
        public double FindCenterOfRotation( )
        {
            double v = double.NaN;
            double j = Double.MaxValue;
            for ( int i = 0; i < PlotDeflection.Count; i++ )
            {
                if ( Math.Abs( PlotDeflection[ i ] ) < j )
                {
                    v = PlotDepth[ i ];
                    j = Math.Abs( PlotDeflection[ i ] );
                }
            }
            return v;
        }

        /// <summary>
        /// beta1 = 1.05 - 0.05*fc, held between 0.65 and 0.85. For example, fc 5 gives 0.80 and fc
        /// 9 is raised to 0.65.
        /// </summary>
        protected void C_props( )
        {
            m_beta1 = 1.05 - 0.05 * m_fc;
            if ( m_beta1 >= 0.85 )
            {
                m_beta1 = 0.85;
                return;
            }
            if ( m_beta1 <= 0.65 )
            {
                m_beta1 = 0.65;
                return;
            }
        }

        /// <summary>
        /// m_barN and m_tieN index these arrays directly, so they must be valid positions in the
        /// bar table.
        /// </summary>
        protected void Bar_props( )
        {
            m_diam = CConcreteBar.Bars.Select(b => b.Diameter).ToArray();
            m_Ab = CConcreteBar.Bars.Select(b => b.Ab).ToArray();
        }

        // rhomin is the minimum required tension steel
        protected double rhomin( )
        {
            // The needed ratio is (Pa / (0.52 * gross area) - 0.85 fc) / (fy - 0.85 fc), raised to
            // the method's floor: 0.005 for unknown and 0.5%, 0.01 for ACI, or the customized
            // ratio. Any other method leaves the floor at 0.
            double a = Math.Atan( 1.0 ) * m_B * m_B;
            double temp = ( m_Pa / ( a * 0.8 * 0.65 ) - 0.85 * m_fc ) / ( m_fy - 0.85 * m_fc );
            double limit = 0;

            switch (minLongitudinalSteelRatioMethod)
            {
                case CConcrete.MinLongitudinalSteelRatio.UNKNOWN:
                case CConcrete.MinLongitudinalSteelRatio.Zero_5_Minimum_Method:
                    limit = 0.005;
                    break;
                case CConcrete.MinLongitudinalSteelRatio.ACI:
                    limit = 0.01;
                    break;
                case CConcrete.MinLongitudinalSteelRatio.Customized:
                    limit = m_rhoCustomized;
                    break;
                default:
                    break;
            }

            if (temp < limit)
                temp = limit;

            return temp;
        }

        /// <summary>
        /// Places 18 lumped bars 10 degrees apart, from 5 to 175 degrees, on the circle through the
        /// bar centres. It stores each one's offset along the bending axis, from rho*cos(5) down to
        /// -rho*cos(5). Each position later carries m_As2, one eighteenth of the total steel.
        /// </summary>
        protected void Lump_As( )
        {
            int i;
            double theta;
            double rho = m_B / 2.0 - m_r - m_diam[ m_tieN ] - m_diam[ m_barN ] / 2.0;
            for ( i = 0; i <= 17; i++ )
            {
                theta = 10 * i + 5.0;
                theta = Math.Atan( 1.0 ) * theta / 45.0;
                m_y[ i ] = rho * Math.Cos( theta );
            }
        }

        // Calculate moment capacity for a given area of steel
        protected double Mcap( )
        {
            // Bisects the neutral-axis depth between m_B/100 and 10*m_B until the factored axial
            // capacity phi*(Pc + Ps) equals m_Pa. It returns the average factored moment of the
            // two final bounds divided by 12. A width of 36 closes in about 22 halvings. If 100
            // halvings do not reach the 0.0001 tolerance, it returns 0.
            int i;
            double d;
            double ap;
            double ae;
            double ad;
            double ac;
            double af;
            double aa;
            double ab1;
            double ab;
            double ac1 = 0;
            ap = 10.0 * m_B;
            m_cc = ap;
            Concr_P_M( );
            Steel_P_M( );
            // phi must follow Steel_P_M directly, because it reads and negates the m_et that
            // Steel_P_M just wrote.
            double tf = phi( );

            ab = tf * ( m_Pc + m_Ps );
            ad = tf * ( m_Mc + m_Ms );
            ae = m_B / 100.0;
            m_cc = ae;
            Concr_P_M( );
            Steel_P_M( );
            double mf1 = phi( );
            ab1 = mf1 * ( m_Pc + m_Ps );
            af = mf1 * ( m_Mc + m_Ms );
            for ( i = 1; i <= 100; i++ )
            {
                d = ( ap + ae ) / 2.0;
                m_cc = d;
                Concr_P_M( );
                Steel_P_M( );
                double mf = phi( );
                ac = mf * ( m_Pc + m_Ps );
                aa = mf * ( m_Mc + m_Ms );

                // A larger trial depth gives more compression, so a capacity above m_Pa lowers the
                // upper bound.
                if ( ac > m_Pa )
                {
                    ap = d;
                    ab = ac;
                    ad = aa;
                }
                else
                {
                    ae = d;
                    ab1 = ac;
                    af = aa;
                }
                if ( Math.Abs( ap - ae ) < 0.0001 )
                {
                    ac1 = (ad + af) / (2 * 12);
                    ac = (ab + ab1) / 2.0;
                    break;
                }
            }
            return ac1;
        }

        /// <summary>
        /// Treats the compression block as a circular segment of depth beta1*c, capped at the full
        /// diameter. The central angle is 2*acos(1 - 2q/B), the area is B^2/8*(th - sin th), and
        /// the centroid lies chord^3 / (12*area) from the centre. Check: q = B/2 gives a half disc
        /// with area pi*B^2/8 and centroid 2B/(3*pi).
        /// </summary>
        protected void Concr_P_M( )
        {
            double q = m_beta1 * m_cc;
            if ( q > m_B ) q = m_B;
            double th = 2 * Math.Acos( 1 - 2 * q / m_B );
            double d;
            double area = m_B * m_B / 8 * ( th - Math.Sin( th ) );
            m_Pc = area * 0.85 * m_fc;
            d = m_B * Math.Sin( th / 2);
            double lc = d * d * d / ( 12 * area );
            m_Mc = m_Pc * lc;
        }

        /// <summary>
        /// Strain varies linearly from 0.003 at the compression face (y = B/2) through zero at the
        /// neutral axis (y = B/2 - c). Stress is 29000 times strain, limited to plus or minus fy,
        /// with compression positive. The strain left in m_et is from index 17, the bar farthest
        /// from the compression face.
        /// </summary>
        protected void Steel_P_M( )
        {
            int i;
            double d2 = 0;
            double ep;
            double fs;
            double E = 29000.0;
            m_Ps = 0;
            m_Ms = 0;
            ep = 0.5 * m_B - m_cc;

            for ( i = 0; i <= 17; i++ )
            {
                d2 = 0.003 * ( m_y[ i ] - ep ) / m_cc;
                fs = E * d2;
                if ( fs > m_fy ) fs = m_fy;
                if ( fs < -m_fy ) fs = -m_fy;
                m_Ps = m_Ps + m_As2 * fs;
                m_Ms = m_Ms + m_As2 * fs * m_y[ i ];
            }
            m_et = d2;
        }

        /// <summary>
        /// Negated strain means tension is positive. Below 0.002 the factor is 0.65. It then rises
        /// linearly and reaches 0.9 at 0.005; for example, 0.0035 gives 0.775.
        /// </summary>
        protected double phi( )
        {
            m_et = -m_et;
            if ( m_et < 0.002 )
            {
                return 0.65;
            }
            else
            {
                double ft = 0.65 + ( m_et - 0.002 ) * 250.0 / 3.0;
                if ( ft > 0.9 )
                {
                    ft = 0.9;
                }

                return ft;
            }
        }

        /// <summary>
        /// Finds the steel ratio whose moment capacity covers m_Mmax, starting from m_rho1. It
        /// relies on m_y from an earlier Lump_As at the current m_B. If m_rho1 already suffices, it
        /// keeps that ratio, except that an ACI floor of exactly 0.01 triggers a search for a
        /// smaller equivalent section. Otherwise it bisects the ratio between m_rho1 and 0.08, and
        /// Print_As(2) throws when even 0.08 falls short.
        /// </summary>
        protected void Find_rho( )
        {
            m_phiPn = m_Pa;
            int i;
            m_As2 = m_rho1 * Math.Atan(1.0)*m_B*m_B/18.0;
            double d = Mcap();
            double d2;
            double d3;
            double d4;
            if ( m_Mmax < d )
            {
                if ( m_rho1 == 0.01 && minLongitudinalSteelRatioMethod == CConcrete.MinLongitudinalSteelRatio.ACI )
                {
                    double upperB;
                    double lowerB;
                    double midB;
                    double originalB = m_B;
                    upperB = m_B;
                    // Bisects the diameter between m_B/sqrt(2) and m_B, keeping 1% on the smaller
                    // section. The steel area found is then expressed as a ratio of the original
                    // section, between 0.005 and 0.01. If B/sqrt(2) already suffices, the result
                    // is exactly 0.005.
                    lowerB = Math.Sqrt( 0.5 ) * upperB;
                    m_B = lowerB;
                    Lump_As( );
                    m_As2 = m_rho1 * Math.Atan(1.0)*m_B*m_B/18.0;
                    d2 = Mcap();
                    if ( m_Mmax < d2 )
                    {
                        m_B = originalB;
                        m_rho = 18.0 * m_As2 / ( Math.Atan( 1.0 ) * m_B * m_B );
                        Lump_As( );
                        m_As2 = m_rho * Math.Atan(1.0)*m_B*m_B/18.0;
                        m_phiMn = Mcap();
                        Print_As( 0 );
                        return;
                    }
                    for ( i = 1; i <= 100; i++ )
                    {
                        midB = ( upperB + lowerB ) / 2.0;
                        m_B = midB;
                        Lump_As( );
                        m_As2 = m_rho1 * Math.Atan(1.0)*m_B*m_B/18.0;
                        d3 = Mcap();
                        if ( d3 < m_Mmax )
                        {
                            lowerB = midB;
                            d2 = d3;
                        }
                        else
                        {
                            upperB = midB;
                            d = d3;
                        }
                        if ( Math.Abs( upperB - lowerB ) < 0.0001 )
                        {
                            m_B = originalB;
                            m_rho = 18.0 * m_As2 / ( Math.Atan( 1.0 ) * m_B * m_B );
                            Lump_As( );
                            m_As2 = m_rho * Math.Atan(1.0)*m_B*m_B/18.0;
                            m_phiMn = Mcap();
                            Print_As( 1 );
                            return;
                        }
                    }
                }
                else
                {
                    m_rho = m_rho1;
                    m_phiMn = d;
                    Print_As( 0 );
                    return;
                }
            }
            d4 = 0.08;
            m_As2 = d4 * Math.Atan(1.0)*m_B*m_B/18.0;
            d2 = Mcap();

            if ( m_Mmax > d2 ) Print_As( 2 );
            for ( i = 1; i <= 100; i++ )
            {
                m_rho = ( m_rho1 + d4 ) / 2.0;
                m_As2 = m_rho*Math.Atan(1.0)*m_B*m_B/18.0;
                d3 = Mcap();
                if ( d3 < m_Mmax )
                {
                    m_rho1 = m_rho;
                    d = d3;
                }
                else
                {
                    d4 = m_rho;
                    d2 = d3;
                }
                if ( Math.Abs( m_rho1 - d4 ) < 0.000001 )
                {
                    // Takes the upper bound, so the chosen ratio is not below the one that meets
                    // m_Mmax.
                    m_rho = Math.Max( m_rho1, d4 );
                    d3 = Math.Max( d, d2 );
                    m_phiMn = d3;
                    Print_As( 1 );
                    return;
                }
            }
        }

        /// <summary>
        /// Flag 2 throws. Any other flag fills the bar results. The bar count is 1 plus the whole
        /// number of bar areas in the total steel; for example, 10 / 0.79 = 12.66 gives 13 bars.
        /// The minimum spacing is three bar diameters but at least 4.5. The clear spacing is the
        /// bar-circle circumference 2*pi*radius divided by the bar count, minus one bar diameter.
        /// </summary>
        protected bool Print_As( int flag )
        {
            bool flag2 = true;
            switch ( flag )
            {
                case 0:
                    flag2 = true;
                    break;
                case 2:
                    flag2 = false;
                    throw new ArithmeticException( "The diameter is too small." );
                case 1:
                    flag2 = true;
                    break;
            }
            if ( flag2 )
            {
                m_totalAs = m_rho * Math.Atan( 1.0 ) * m_B * m_B;
                m_Nbars = 1 + (int)( m_totalAs / m_Ab[ m_barN ] );
                m_mins = 3 * m_diam[ m_barN ];
                if ( m_mins < 4.5 ) m_mins = 4.5;
                double local_zw = m_B / 2.0 - m_r - m_diam[ m_tieN ] - m_diam[ m_barN ] / 2.0;
                m_spacing = ( 8 * Math.Atan( 1.0 ) * local_zw / m_Nbars - m_diam[ m_barN ] );
            }
            return flag2;
        }

        /// <summary>
        /// Works out the factored concrete shear capacity and, for each plotted shear, the tie
        /// spacing and the steel shear strength. It throws when the shear steel would exceed the
        /// 8*sqrt limit. The strength reduction is 0.75. Only a negative (tension) m_Pa reduces the
        /// concrete stress; compression is set to 0.
        /// </summary>
        protected void Design_for_V( )
        {
            int i;
            m_TieBarSpacing.Clear();
            m_phiVs.Clear();
            #region  SET APPROPRIATE T, s1
            //Determine the maximum spacing of ties [Section 7.10.5.2 ACI code]

            double loc_dia = m_diam[ m_barN ];
            double tie_dia = m_diam[ m_tieN ];
            double t;
            double bound;
            double s1;
            double s2;
            double v;
            double v1;
            double AsTie = m_Ab[ m_tieN ];
            t = 0.75;
            double area = Math.Atan( 1.0 ) * m_B * m_B;
            double pu = m_Pa;
            if ( pu > 0 ) pu = 0;
            double mt;
            switch ( shearStressMethod )
            {
                case CConcrete.ShearStress.TORDERIOMethod:
                    mt = 3.5;
                    break;

                case CConcrete.ShearStress.ACI:
                default:
                    mt = 2.0;
                    break;
            }
            // Example: fc 4 with the ACI method gives 2 * sqrt(4000) / 1000 = 0.126 before the
            // axial factor and the 0.8*B^2 area.
            v = mt * Math.Sqrt( 1000.0 * m_fc ) / 1000.0;
            v *= 1.0 + pu * 1000.0 / (500.0 * area);
            if (v < 0) v = 0;

            v = v * 0.8 * m_B * m_B;
            if ( m_Vmax / t - v <= 8.0 * Math.Sqrt( 1000.0 * m_fc ) / 1000.0 * 0.8 * m_B * m_B )
            {
                // s2 is the smaller of the two spacings that give the minimum tie area, using
                // twice the tie bar area. s1 is then reused for the general limit: the smallest of
                // 24, 0.4*B, 16 bar diameters and 48 tie diameters.
                s1 = 2.0 * AsTie * 1000.0 * m_fytie / ( 0.75 * m_B * Math.Sqrt( 1000.0 * m_fc ) );
                s2 = 2.0 * AsTie * 1000.0 * m_fytie / ( 50.0 * m_B );
                if ( s2 > s1 ) s2 = s1;
                s1 = 24.0;
                if ( s1 > 0.4 * m_B ) s1 = 0.4 * m_B;
                if ( s1 > 16.0 * loc_dia ) s1 = 16.0 * loc_dia;
                if ( s1 > 48.0 * tie_dia ) s1 = 48.0 * tie_dia;
                for ( i = 0; i < m_PlotShear.Count; i++ )
                {
                    v1 = Math.Abs( m_PlotShear[ i ] ) / t - v;
                    bound = s1;
                    // Above half the concrete capacity the minimum-area spacing s2 also applies.
                    if ( Math.Abs( m_PlotShear[ i ] ) > 0.5 * t * v && bound > s2 ) bound = s2;
                    if ( v1 > 0 )
                    {
                        // Spacing that supplies the needed steel shear v1, with twice the tie area
                        // at fytie over depth 0.8*B, still bounded by s1 and s2.
                        bound = 2.0 * AsTie * m_fytie * 0.8 * m_B / v1;
                        if ( bound > s2 ) bound = s2;
                        if ( bound > s1 ) bound = s1;
                    }
                    double v2 = 4.0 * Math.Sqrt( 1000.0 * m_fc ) / 1000.0 * 0.8 * m_B * m_B;
                    // A steel shear demand above 4*sqrt limits the spacing to 0.2*B and 12.
                    if ( v1 > v2 )
                    {
                        if ( bound > 0.2 * m_B ) bound = 0.2 * m_B;
                        if ( bound > 12.0 ) bound = 12.0;
                    }
                    m_TieBarSpacing.Add(bound);
                    if ( v1 < 0 )
                    {
                        m_phiVs.Add(0.0);
                    }
                    else
                    {
                        m_phiVs.Add(t * v1);
                    }
                }
                m_phiVc = t * v;
            }
            else
            {
                throw new ArithmeticException( "The diameter is too small." );
            }
            #endregion  SET APPROPRIATE T, s1
        }

        /// <summary>
        /// Same search as Find_rho, but against m_Mdes, starting from rhomin and calling Lump_As
        /// itself. Results go straight into m_rho, m_totalAs, m_Nbars and m_phiMn instead of
        /// through Print_As, so nothing throws here when 0.08 falls short; the bisection just ends
        /// near 0.08.
        /// </summary>
        protected virtual void Design_For_M( )
        {

            Lump_As( );
            m_rhomin = rhomin( );
            m_rho1 = m_rhomin; // checks smallest value of As first, then moves to larger values in smaller increments
            m_As2 =  m_rho1 * Math.Atan(1.0) * m_B * m_B / 18.0;

            double d = Mcap();

            double local_m2;
            double local_d3;
            double local_d4;
            if ( m_Mdes < d )
            {
                // Exact equality holds only when rhomin returned the ACI floor itself.
                if ( m_rho1 == 0.01 && minLongitudinalSteelRatioMethod == CConcrete.MinLongitudinalSteelRatio.ACI )
                {
                    double upperB;
                    double lowerB;
                    double midB;
                    double originalB = m_B;
                    upperB = m_B;
                    lowerB = Math.Sqrt( 0.5 ) * upperB;
                    m_B = lowerB;
                    Lump_As( );
                    m_As2 = m_rho1 * Math.Atan(1.0) * m_B * m_B / 18.0;
                    local_m2 = Mcap();
                    if ( m_Mdes < local_m2 )
                    {
                        m_B = originalB;
                        m_rho = 18.0 * m_As2 / ( Math.Atan( 1.0 ) * m_B * m_B );
                        m_totalAs = m_rho * Math.Atan( 1.0 ) * m_B * m_B;
                        m_Nbars = 1 + (int)( m_totalAs / m_Ab[ m_barN ] );
                        // Spreads the total area back over the 18 lumped positions at the original
                        // diameter before the final capacity check.
                        m_As2 = m_totalAs / 18.0;
                        Lump_As( );
                        m_phiMn = Mcap();
                        return;
                    }
                    for ( int i = 1; i <= 100; i++ )
                    {
                        midB = ( upperB + lowerB ) / 2.0;
                        m_B = midB;
                        Lump_As( );
                        m_As2 = m_rho1 * Math.Atan(1.0) * m_B * m_B / 18.0;
                        local_d3 = Mcap();
                        if ( local_d3 < m_Mdes )
                        {
                            lowerB = midB;
                            local_m2 = local_d3;
                        }
                        else
                        {
                            upperB = midB;
                            d = local_d3;
                        }
                        if ( Math.Abs( upperB - lowerB ) < 0.0001 )
                        {
                            m_B = originalB;
                            m_rho = 18.0 * m_As2 / ( Math.Atan( 1.0 ) * m_B * m_B );
                            m_totalAs = m_rho * Math.Atan( 1.0 ) * m_B * m_B;
                            m_Nbars = 1 + (int)( m_totalAs / m_Ab[ m_barN ] );
                            m_As2 = m_totalAs / 18.0;
                            Lump_As( );
                            m_phiMn = Mcap();
                            return;
                        }
                    }
                }
                else
                {
                    m_rho = m_rho1;
                    m_totalAs = m_rho * Math.Atan( 1.0 ) * m_B * m_B;
                    m_Nbars = 1 + (int)( m_totalAs / m_Ab[ m_barN ] );
                    m_phiMn = d;
                    return;
                }
            }

            // 0.08 is the upper end of the ratio search.
            local_d4 = 0.08;
            m_As2 = local_d4*Math.Atan(1.0)*m_B*m_B/18.0;
            local_m2 = Mcap();

            for ( int i = 1; i <= 100; i++ )
            {
                m_rho = ( m_rho1 + local_d4 ) / 2.0; // find midpoint between lower and upper steel ratio
                m_As2 = m_rho * Math.Atan( 1.0 ) * m_B * m_B / 18.0;
                local_d3 = Mcap();
                if ( local_d3 < m_Mdes ) // actual load is ABOVE midpoint
                {
                    m_rho1 = m_rho;
                    d = local_d3;
                }
                else // actual load is BELOW midpoint
                {
                    local_d4 = m_rho;
                    local_m2 = local_d3;
                }
                if ( Math.Abs( m_rho1 - local_d4 ) < 0.000001 )
                {
                    m_rho = Math.Max( m_rho1, local_d4 );
                    local_d3 = Math.Max( d, local_m2 );
                    m_phiMn = local_d3;
                    m_totalAs = m_rho * Math.Atan(1.0) * m_B * m_B;
                    m_Nbars = 1 + (int)( m_totalAs / m_Ab[ m_barN ] );
                    return;
                }
            }
        }

        /// <summary>
        /// The plot lists are excluded from the XmlSerializer output of SaveXML and are exposed as
        /// the live lists, not copies.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public virtual List<double> PlotDepth
        {
            get { return m_PlotDepth; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public virtual List<double> PlotDeflection
        {
            get { return m_PlotDeflection; }
        }

        /// <summary>
        /// Returns the depth of an exact zero deflection, or interpolates linearly across the first
        /// pair of points whose deflections change sign. Example: (2.0, 0.3) and (2.1, -0.1) give
        /// slope -0.25 and depth 2.1 - 0.025 = 2.075.
        /// </summary>
        public virtual double PointOfRotation
        {
            get {
                int n = Math.Min(m_PlotDepth.Count, m_PlotDeflection.Count);
                for (int i = 0; i < n; i++)
                {
                    if (m_PlotDeflection[i] == 0)
                    {
                        return m_PlotDepth[i];
                    }
                    else if (i > 0 && (m_PlotDeflection[i - 1] > 0) == (m_PlotDeflection[i] < 0))
                    {
                        double m = (m_PlotDepth[i-1] - m_PlotDepth[i]) / (m_PlotDeflection[i-1] - m_PlotDeflection[i]);
                        return m_PlotDepth[i] - m * m_PlotDeflection[i];
                    }
                }

                // If we get here, we did not find a good line segment, so do a least squares fit instead
                double r2, a, b;
                // Used when no sign change exists. The value returned is a, which the warning logs
                // as the intercept.
                CUtil.LinearRegression(m_PlotDeflection, m_PlotDepth, out r2, out a, out b);
                logger.Warn("Using linear regression to find PointOfRotation: r2={0}, y-intercept={1}, slot={2}", r2, a, b);
                return a;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public virtual List<double> PlotShear
        {
            get { return m_PlotShear; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public virtual List<double> PlotMoment
        {
            get { return m_PlotMoment; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public virtual List<double> PlotLateralPressure
        {
            get { return m_PlotLateralPressure; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public virtual List<double[]> DetailedPerformance
        {
            get { return m_DetailedPerformance; }
        }

        public virtual long ControllingLoadIndex
        {
            get { return m_ControllingLoadIndex; }
            set { m_ControllingLoadIndex = value; }
        }

        public virtual long CaseID
        {
            get { return m_CaseID; }
            set { m_CaseID = value; }
        }
        /// <summary>
        /// Get the Deflection value at the Ground Line
        /// </summary>
        public double DisplacementAtGroundline
        {
            get
            {
                if (m_DetailedPerformance == null ||
                    m_PlotDeflection.Count == 0 ||
                    m_PlotDepth == null || m_PlotDepth.Count == 0)
                {
                    return Double.NaN;
                }
                // Picks the first plot point within 0.005 of depth zero. For drilled shafts it
                // comes after the inserted above-ground points.
                int tmp = m_PlotDepth.FindIndex(p => Math.Abs(p) < 0.005);
                if (tmp >= 0 && tmp < m_PlotDeflection.Count)
                {
                    return m_PlotDeflection[tmp];
                }
                else
                {
                    return Double.NaN;
                }
            }
        }
        //
        //  Get the Deflection value at the Topmost Point of the shaft
        //  
        public double DisplacementAtTopOfShaft
        {
            get
            {
                if (m_PlotDeflection.Count == 0 || m_PlotDepth.Count == 0)
                {
                    return Double.NaN;
                }
                // The first plot point, which is the top above-ground point for drilled shafts and
                // the groundline point otherwise.
                return m_PlotDeflection[0];
            }
        }

        public double NRDisplacementAtTopOfShaft
        {
            get
            {
                // Adds the horizontal travel of the above-ground length, times 12, to the residual
                // groundline deflection. An infinite or NaN residual rotation is returned as it
                // is.
                double sR = (ResActualNRRotation);

                if (Double.IsInfinity(sR) || Double.IsNaN(sR))
                {
                    return sR;
                }
                return (EqAboveGround * 12.0 * Math.Sin(sR * Math.PI / 180)) + this.ResActualNRDisplacement;

            }
        }

        /// <summary>
        /// Get/Set the Pole Type
        /// </summary>
        public virtual PoleType EqPoleType
        {
            get { return m_ptype; }
            set { m_ptype = value; }
        }

        /// <summary>
        /// Get/Set Is Side Shear Spring
        /// </summary>
        public virtual bool EqSideShearSpring
        {
            get { return m_SideShearSpring; }
            set { m_SideShearSpring = value; }
        }

        /// <summary>
        /// Get/Set Is Base Shear Spring
        /// </summary>
        public virtual bool EqBaseShearSpring
        {
            get { return m_BaseShearSpring; }
            set { m_BaseShearSpring = value; }
        }

        /// <summary>
        /// Get/Set Base Moment Spring
        /// </summary>
        public virtual bool EqBaseMomentSpring
        {
            get { return m_BaseMomentSpring; }
            set { m_BaseMomentSpring = value; }
        }

        /// <summary>
        /// Get/Set the input value for Drill Diameter
        /// </summary>
        public virtual double EqDrillDiameter
        {

            get { return m_B; }
            set { m_B = Math.Abs(value); }
        }

        /// <summary>
        /// Get/Set the input value for Annulus Thickness
        /// </summary>
        public virtual double EqAnnulusThickness
        {

            get { return m_ta; }
            set { m_ta = value; }

        }

        /// <summary>
        /// Get/Set the input value for Total-Unit-Weight
        /// </summary>
        public virtual double EqTotalUnitWeight
        {

            get { return m_agamma; }
            set { m_agamma = value; }
        }

        /// <summary>
        /// Get/Set the input value for EqPressuremeter
        /// </summary>
        public virtual double EqPressuremeter
        {
            // Stored multiplied by 144 and divided by 144 when read. For example, 500 is stored as
            // 72000, matching the scaling that Input applies to m_es.
            get { return m_ea / 144.0; }
            set { m_ea = value * 144.0; }
        }
        /// <summary>
        /// Get/Set the input value for EqFrictionAngle
        /// </summary>
        public virtual double EqFrictionAngle
        {
            get { return m_phia; }
            set { m_phia = value; }
        }

        /// <summary>
        /// Get/Set the input value for Shear Strength
        /// </summary>
        public virtual double EqShearStrength
        {
            get { return m_can; }
            set { m_can = value; }
        }

        /// <summary>
        /// Get/Set the input value for above ground level
        /// </summary>
        public virtual double EqAboveGround
        {
            get { return m_stick; }
            set { m_stick = value; }
        }

        /// <summary>
        /// Get/Set the input value for Depth Of Embedment
        /// </summary>
        public virtual double EqDepthOfEmbedment
        {
            get { return m_D; }
            set { m_D = value; }
        }

        /// <summary>
        /// Get/Set the input value for DiameterOfShaft
        /// </summary>
        public virtual double EqDiameterOfShaft
        {
            get { return m_B; }
            set { m_B = value; }
        }

        /// <summary>
        /// Get/Set the input value for Depth to Water
        /// </summary>
        public virtual double EqDepthToWater
        {
            get { return m_zw; }
            set { m_zw = value; }
        }

        /// <summary>
        /// Get/Set the input value for Number of layers
        /// </summary>
        public virtual int EqNoLayers
        {
            get { return m_nlay; }
            set { m_nlay = value; }
        }

        /// <summary>
        /// Get/Set the input value for Shear Load
        /// </summary>
        public virtual double EqShearLoad
        {
            get { return m_Qappl; }
            set { m_Qappl = value; }
        }




        /// <summary>
        /// Get/Set the input value for Moment
        /// </summary>
        public virtual double EqMoment
        {
            get { return m_Mappl; }
            set { m_Mappl = value; }
        }

        /// <summary>
        /// Get/Set the input value for display Moment
        /// In case of Moment display only
        /// * Should be override in derived classes
        /// </summary>
        public virtual double EqDisplayMoment
        {
            get { return EqMoment; }
        }


        /// <summary>
        /// Set the input value for Axial Load
        /// </summary>
        public virtual double EqAxialLoad
        {
            set { m_Pappl = value; }
        }

        /// <summary>
        /// Get/Set the input value for Concrete strength
        /// </summary>
        public virtual double EqConcreteStrength
        {
            get { return m_fc; }
            set { m_fc = value; }
        }

        /// <summary>
        /// Get/Set the input value for Longitudinal Steel yield
        /// </summary>
        public virtual double EqLongitudinalSteelYield
        {
            get { return m_fy; }
            set { m_fy = value; }
        }

        /// <summary>
        /// Get/Set the input value for tie-Steel Yield
        /// </summary>
        public virtual double EqTieSteelYield
        {
            get { return m_fytie; }
            set { m_fytie = value; }
        }
        /// <summary>
        /// Get/Set the input value for Cover
        /// </summary>
        public virtual double EqCover
        {
            get { return m_r; }
            set { m_r = value; }
        }

        // used for automation

        /// <summary>
        /// Get/Set the Longitudinal Bar Name
        /// </summary>
        public virtual string EqLongitudinalBarName
        {
            get { return EqLongitudinalBar.Name; }
            set { EqLongitudinalBar = CConcreteBar.GetByName( value ); }
        }

        /// <summary>
        /// Get/Set the Longitudinal Bar
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public virtual CConcreteBar EqLongitudinalBar
        {
            get { return CConcreteBar.GetByID( m_barN ); }
            set
            {
                // Only the bar ID is kept. A null bar stores the ID of CConcreteBar.Empty.
                m_barN = ( value ?? CConcreteBar.Empty ).ID;
            }
        }

        /// <summary>
        /// Get/Set the Bar Multiple
        /// </summary>
        public virtual int EqBarMultiple
        {
            get { return m_BarMultiple; }
            set { m_BarMultiple = value; }
        }

        /// <summary>
        /// Get/Set the Tie Bar Name
        /// </summary>
        public virtual string EqTieBarName
        {
            get { return EqTieBar.Name; }
            set { EqTieBar = CConcreteBar.GetByName( value ); }
        }

        /// <summary>
        /// Get/Set the Tie Bar 
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public virtual CConcreteBar EqTieBar
        {
            get { return CConcreteBar.GetByID( m_tieN ); }
            set
            {
                m_tieN = ( value ?? CConcreteBar.Empty ).ID;
            }
        }

        /// <summary>
        /// Get/Set the Process Step
        /// </summary>
        public virtual bool EqProcessed
        {
            get { return m_Processed; }
        }

        /// <summary>
        /// Get/Set the Spacing
        /// </summary>
        public virtual double ResSpacing
        {
            get { return m_spacing; }
        }

        /// <summary>
        /// Get/Set the Minimum Area Required
        /// </summary>
        public virtual double ResArea
        {
            get { return m_totalAs; }
        }

        /// <summary>
        /// Get/Set the Minimum Bars Required
        /// </summary>
        public virtual int ResNoBars
        {
            get { return m_Nbars; }
        }

        /// <summary>
        /// Get/Set the List of Required Bars per Bar Size
        /// </summary>
        public virtual List<int> ResNoBarsList
        {
            get { return m_NbarsList;}
        }

        /// <summary>
        /// Without full-length anchor bolts, it rounds the count up to a multiple of m_BarMultiple;
        /// for example, 13 with multiple 4 becomes 16, and a multiple of 0 or less leaves it as is.
        /// With bolts, the bolt count is returned and AreBoltsEnough reports whether it reaches the
        /// minimum.
        /// </summary>
        public virtual int GetUseBarCount(int minBarCount, bool FullLengthAnchorBoltIncluded, int FullLengthAnchorBolts, out string AreBoltsEnough)
        {
            AreBoltsEnough = " ";
            if (FullLengthAnchorBoltIncluded == false)
            {
                if (m_BarMultiple > 0)
                {
                    int rem = minBarCount % m_BarMultiple;
                    if (rem > 0)
                        minBarCount = minBarCount + m_BarMultiple - rem;

                }
                AreBoltsEnough = " ";
            }
            else
            {
                if (FullLengthAnchorBolts >= minBarCount)
                {
                    AreBoltsEnough = "<Pass>";
                }

                else
                {
                    AreBoltsEnough = "<Fail>";
                }
                minBarCount = FullLengthAnchorBolts;
            }

            return minBarCount;
            
        }

        public virtual void UpdateClearSpacingForUseBarCount(int minBarCount,bool FullLengthAnchorBoltIncluded, int FullLengthAnchorBolts,out string AreBoltsEnough)
        {
            double useBarCount = GetUseBarCount(minBarCount, FullLengthAnchorBoltIncluded, FullLengthAnchorBolts, out AreBoltsEnough);
            // Here m_B is multiplied by 12 before halving, whereas Print_As uses m_B directly. The
            // spacing formula is otherwise the same, using the count from GetUseBarCount.
            double zw = m_B * 12 / 2.0 - m_r - m_diam[ m_tieN ] - m_diam[ m_barN ] / 2.0;
            m_spacing = ((8 * Math.Atan(1.0) * zw / useBarCount - m_diam[m_barN]));
        }

        /// <summary>
        /// Get/Set the Minimum Spacing
        /// </summary>
        public virtual double ResMinSpacing
        {
            get { return m_mins; }
        }

        /// <summary>
        /// Get/Set the Suggested Tie-Bar Spacing
        /// </summary>
        public virtual List<double> ResTieBarSpacing
        {
            get { return m_TieBarSpacing; }
        }

        /// <summary>
        /// Get/Set the Nominal Vertical
        /// </summary>
        public virtual double ResNominalVertical
        {
            get { return m_NominalVertical; }
        }

        /// <summary>
        /// Get/Set the DesignlVertical
        /// </summary>
        public virtual double ResDesignlVertical
        {
            get { return m_DesignlVertical; }
        }

        /// <summary>
        /// Get/Set the ResNominalShearLoad
        /// </summary>
        public virtual double ResNominalShearLoad
        {
            get { return m_Vu; }
        }

        /// <summary>
        /// Get/Set the Designed Shear Load
        /// </summary>
        public virtual double ResDesignShearLoad
        {
            get { return m_Vu * StrengthFactor; }
        }

        /// <summary>
        /// Get/Set the AxialCompressiveStrength
        /// </summary>
        public virtual double AxialCompressiveStrength
        {
            get { return m_phiPn; }
        }

        /// <summary>
        /// Get/Set the ConcreteMomentStrength
        /// </summary>
        public virtual double ConcreteMomentStrength
        {
            get { return m_phiMn; }
        }

        /// <summary>
        /// Get/Set the ConcreteShearStrength
        /// </summary>
        public virtual double ConcreteShearStrength
        {
            get { return m_phiVc; }
        }

        /// <summary>
        /// Get/Set the Required Steel Strengths
        /// </summary>
        public virtual List<double> RequiredSteelStrengths
        {
            get { return m_phiVs; }
        }
        /// <summary>
        /// Largest absolute value in the list, or 0 for an empty list.
        /// </summary>
        protected virtual double FindMaximumShear( List<double> shear )
        {
            double result = 0;
            foreach      ( double s in shear )
            {
                double sinshear = Math.Abs( s );
                if ( sinshear >= result )
                {
                    result = sinshear;
                }
            }
            return result;
        }
        /// <summary>
        /// Get/Set the MaxShear
        /// </summary>
        public virtual double MaximumShear
        {
            get { return FindMaximumShear( m_PlotShear ); }
        }
        /// <summary>
        /// Returns the depth of the last point with the largest absolute shear, because ties use
        /// &gt;=. If the depth list is shorter, depths carry on in 0.1 steps from the last one. For
        /// drilled shafts the start is -m_stick.
        /// </summary>
        protected virtual double FindMaximumShearDepth( List<double> shear, List<double> depth )
        {
            double resultdepth = 0;
            double result = 0;
            double nextdepth = 0;
            if ( m_ptype == PoleType.DrilledShaft )
            {
                nextdepth = -m_stick;
            }
            for ( int i = 0; i < shear.Count; i++ )
            {
                if ( depth.Count > i )
                {
                    nextdepth = depth[ i ];
                }
                else
                {
                    nextdepth += 0.1;
                }
                double abs = Math.Abs( shear[ i ] );
                if ( abs >= result )
                {
                    resultdepth = nextdepth;
                    result = abs;
                }
            }
            return resultdepth;
        }
        /// <summary>
        /// Get/Set the MaxShearDepth
        /// </summary>
        public virtual double MaximumShearDepth
        {
            get { return ( FindMaximumShearDepth( m_PlotShear, m_PlotDepth ) ); }
        }
        /// <summary>
        /// Get/Set the Nominal Moment
        /// </summary>
        public virtual double ResNominalMoment
        {
            get { return m_Mu_total; }
        }

        /// <summary>
        /// Get/Set the Designl Moment
        /// </summary>
        public virtual double ResDesignMoment
        {
            get { return ( StrengthFactor * m_Mu_total ); }
        }
        /// <summary>
        /// Largest absolute moment, or 0 when the list is empty.
        /// </summary>
        protected virtual double FindMaximumMoment( List<double> moment )
        {
            double result = 0;
            foreach      ( double m in moment )
            {
                double sinm = Math.Abs( m );
                if ( sinm >= result )
                {
                    result = sinm;
                }
            }
            return result;
        }
        /// <summary>
        /// Get/Set the MaxMoment
        /// </summary>
        public virtual double MaximumMoment
        {
            get { return FindMaximumMoment( m_PlotMoment ); }
        }
        /// <summary>
        /// Same search as FindMaximumShearDepth, applied to moments, again taking the last tied
        /// point.
        /// </summary>
        protected virtual double FindMaximumMomentDepth( List<double> moment, List<double> depth )
        {
            double resultdepth = 0;
            double result = 0;
            double nextdepth = 0;
            if ( m_ptype == PoleType.DrilledShaft )
            {
                nextdepth = -m_stick;
            }
            for ( int i = 0; i < moment.Count; i++ )
            {
                if ( depth.Count > i )
                {
                    nextdepth = depth[ i ];
                }
                else
                {
                    nextdepth += 0.1;
                }
                double abs = Math.Abs( moment[ i ] );
                if ( abs >= result )
                {
                    resultdepth = nextdepth;
                    result = abs;
                }
            }
            return resultdepth;
        }
        /// <summary>
        /// Get/Set the MaxMomentDepth
        /// </summary>
        public virtual double MaximumMomentDepth
        {
            get { return ( FindMaximumMomentDepth( m_PlotMoment, m_PlotDepth ) ); }
        }
        /// <summary>
        /// Get/Set the Actual TotalDeflection
        /// </summary>
        public virtual double ResActualTotalDisplacement
        {
            get
            {
                // NaN, as Interpolate gives when no bracket was found, is reported as positive
                // infinity. Otherwise the value is multiplied by 12.
                if (Double.IsNaN(m_totalDeflection) == true)
                    return Double.PositiveInfinity;

                return m_totalDeflection * 12.0;
            }
        }

        /// <summary>
        /// Get/Set the Actual TotalRotation
        /// </summary>
        public virtual double ResActualTotalRotation
        {
            get
            {
                // NaN becomes positive infinity. Otherwise radians are converted to degrees.
                if (Double.IsNaN(m_totalRotation) == true)
                    return Double.PositiveInfinity;

                return m_totalRotation * 180.0 / Math.PI;
            }
        }

        /// <summary>
        /// Get/Set the Actual Normal Resistance Deflection
        /// </summary>
        public virtual double ResActualNRDisplacement
        {
            get
            {
                if (Double.IsNaN(m_deltar) == true)
                    return Double.PositiveInfinity;

                return ( m_deltar * 12.0 );
            }
        }

        /// <summary>
        /// Get/Set the Normal Resistance Rotation
        /// </summary>
        public virtual double ResActualNRRotation
        {
            get
            {
                if (Double.IsNaN(m_thetar) == true)
                    return Double.PositiveInfinity;

                return ( m_thetar * 180.0 / Math.PI );
            }
        }

        /// <summary>
        /// Get/Set the Run Number
        /// </summary>
        public virtual int RunNumber
        {
            set { m_RunNumber = value; }
        }

        /// <summary>
        /// Get/Set the Rock-Shear Strength
        /// </summary>
        public virtual double[] RockShearStrength
        {
            set
            {
                // Keeps the caller's array itself and replaces each entry with its absolute value
                // in place.
                m_crock = value;

                for ( int i = 0; i < m_crock.Length; i++ )
                {
                    m_crock[ i ] = Math.Abs( m_crock[ i ] );
                }
            }

            get { return m_crock; }
        }

        public virtual void SelectingControllingLoadCase()
        {
            
        }
        /// <summary>
        /// Get/Set the LoadRatio
        /// </summary>
        public virtual double LoadRatio
        {
            get { return m_LoadRatio; }
        }

        public CConcrete.ShearStress ShearStressMethod
        {
            get { return this.shearStressMethod; }
            set { this.shearStressMethod = value; }
        }

        /// <summary>
        /// The enum is encoded in one number. The 0.5% and ACI methods are returned as the negated
        /// enum code, the unknown method as the 0.5% code, and the customized method returns its
        /// ratio. The setter reads a
        /// negative 1 as the 0.5% method and any other negative as ACI. Zero or above is stored as
        /// a customized ratio.
        /// </summary>
        public double MinLongitudinalSteelRatioMethod
        {
            get
            {
                double method = (int)minLongitudinalSteelRatioMethod;

                if (method < 3)
                {
                    method = method == 0 ? -1 : -method;
                }
                else
                {
                    method = m_rhoCustomized;
                }

                return method;
            }
            set
            {
                if (value < 0)
                {
                    // -1 selects the 0.5% method and any other negative whole number selects ACI.
                    // A negative non-integer such as -1.5 makes Int32.Parse throw FormatException.
                    minLongitudinalSteelRatioMethod = Int32.Parse(Math.Abs(value).ToString()) == 1 ? CConcrete.MinLongitudinalSteelRatio.Zero_5_Minimum_Method
                        : CConcrete.MinLongitudinalSteelRatio.ACI;
                }
                else
                {
                    minLongitudinalSteelRatioMethod = CConcrete.MinLongitudinalSteelRatio.Customized;
                    this.m_rhoCustomized = value;
                }
            }
        }

        public CConcrete.MinLongitudinalSteelRatio MinLongitudinalSteelRatioMethod_Enum
        {
            get
            {
                return minLongitudinalSteelRatioMethod;
            }
        }

        /// <summary>
        /// Writes this object as XML to the configured folder, creating the folder if needed. The
        /// file name is a timestamp plus runType, with _1, _2 and so on added while a file of that
        /// name exists. Any exception is only logged as a warning.
        /// </summary>
        public virtual void SaveXML(String runType)
        {
            try
            {
                XmlSerializer ser = new XmlSerializer(this.GetType());
                String path = TORDERIO.Properties.Settings.Default.AlgorithmDataDump;

                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                int cc = 0;
                string fname = Path.Combine(path, DateTime.Now.ToString("yyyyMMdd_HHmmss") + "_" + runType);
                string nameNumber;
                nameNumber = fname + ".xml";
                while (File.Exists(nameNumber))
                {
                    cc += 1;
                    nameNumber = fname + "_" + cc.ToString() + ".xml";
                }
                using (FileStream w = File.OpenWrite(nameNumber))
                {
                    ser.Serialize(w, this);
                }
            }
            catch (Exception ex)
            {
                logger.Warn(ex, "Failed to generate algorithm data dump");
            }
        }
    }
}
