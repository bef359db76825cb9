/*
 * Runs the lateral analysis of a pole foundation and sizes its concrete reinforcement, using the
 * shared state held by CAlgorithms. Process reads the input, builds the slices and adds base
 * capacity when that spring is on. It finds the center of rotation and ultimate shear, and refines
 * both twice when side shear moment is on, before computing curves, internal forces and permanent
 * displacement. GeneralLoadRation reads the load–response table m_DetailedPerformance to find the
 * load at which each set performance limit is reached, then divides the demand moment by the
 * smallest positive capacity. GenerateConcrete repeats the moment design at every plotted depth
 * and keeps the largest steel demand.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace TORDERIO
{
    public class CMFADAlgorithms : CAlgorithms
    {
        /// <summary>
        /// Widened width for direct-embedded poles: m_B plus twice m_ta, set in SideShearM.
        /// </summary>
        protected double m_Bh;
        private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        public override void Process()
        {
            // Direct-embedded poles never get base shear or base moment springs, whatever the
            // input set.
            if (m_ptype == PoleType.DirectEmbeddedPole)
            {
                m_BaseShearSpring = false;
                m_BaseMomentSpring = false;
            }
            // Emptied before each run so the series hold only this run's points.
            m_PlotDepth.Clear();
            m_PlotDeflection.Clear();
            m_PlotShear.Clear();
            m_PlotMoment.Clear();
            m_PlotLateralPressure.Clear();
            MeasurementUnits units = CSystemState.Units;
            Input();

            Generate();
            SlicesPU();
            // Base shear and base moment stay zero unless the base shear spring is on;
            // BaseCapacity sets both.
            m_Vb = 0.0;
            m_Mb = 0.0;
            if (m_BaseShearSpring)
            {
                BaseCapacity();
            }

            // The first COR/Vul pass runs with no side shear moment, and m_ssm is zeroed for
            // slices 0 through m_nele inclusive.
            m_side_M = 0.0;
            m_i_COR = COR();
            Vul();
            for (m_j = 0; m_j <= m_nele; m_j++)
                m_ssm[m_j] = 0.0;
            // SideShearM splits slice resistance at m_i_COR, and the center of rotation is then
            // recomputed from the new side moment, so the two steps are run in turn for two
            // passes.
            if (m_SideShearSpring)
            {
                for (int i = 0; i < 2; i++)
                {
                    SideShearM();
                    m_i_COR = COR();
                    Vul();
                }
            }
            m_Mu_total = m_Vu * m_eccen;
            PDeltaCurve();
            InternalForces();
            PermanentDR();
            // Each of the first ten m_es entries is divided by 144 at the end of the run.
            for (int i = 0; i < 10; i++)
                m_es[i] = m_es[i] / 144.0;
            units = CSystemState.Units;
            m_Processed = true;
        }

        /// <summary>
        /// Designs reinforcement: one design at full depth first, then a moment design at each
        /// plotted depth, keeping the largest steel area and the largest bar count.
        /// </summary>
        public override void GenerateConcrete()
        {
            C_props();
            Bar_props();
            // Math.Atan(1) is π/4, so this adds 0.15 × (m_dMax + m_stick) × π/4 × B², the shaft
            // volume to that depth times 0.15, to the applied load; B here is still unscaled.
            m_Pa=m_Pappl + 0.15 * (m_dMax+m_stick)*Math.Atan(1d) * m_B * m_B;
            // m_B is scaled by 12 for the design routines and divided back at the end, so callers
            // see the unscaled value.
            m_B = 12 * m_B;
            Lump_As();
            m_rhomin = rhomin();
            m_rho1 = m_rhomin;
            Find_rho();
            Design_for_V();
            double dtotalAs=m_totalAs;
            double dphiMn=m_phiMn;
            if (m_PlotDepth.Count != m_PlotMoment.Count)
            {
                logger.Warn("Depth ({0}) and Moment ({1}) arrays have inconsistent lengths", m_PlotDepth.Count, m_PlotMoment.Count);
            }
            // When the two series differ in length, only depths that have a matching moment are
            // designed.
            int count = Math.Min(m_PlotDepth.Count, m_PlotMoment.Count);
            int nBarTemp=0;
            for (int i = 0; i < count; i++)
            {
                // Same axial load as above, but at this depth; dividing by 144 cancels the 12² now
                // inside m_B × m_B. Example: B = 2 before scaling gives 24 × 24 / 144 = 4 = 2 × 2.
                m_Pa = m_Pappl + 0.15 * (m_PlotDepth[i] + m_stick) * Math.Atan(1d) * m_B * m_B / 144d;
                m_Mdes = m_PlotMoment[i];
                Design_For_M();
                // Keeps the largest steel area together with the phiMn from that same design.
                if (dtotalAs < m_totalAs)
                {
                    dtotalAs = m_totalAs;
                    dphiMn = m_phiMn;
                }
                m_NbarsList.Add(m_Nbars);
                // nBarTemp ends as the largest bar count over all depths.
                if((i==0)||(nBarTemp<=m_Nbars))
                    nBarTemp=m_Nbars;
            }
            m_Nbars=nBarTemp;
            m_B = m_B/ 12;
            m_totalAs = dtotalAs;
            m_phiMn = dphiMn;
        }
        /// <summary>
        /// Base shear resistance at layer m_base_layer is cohesion on the base area πB²/4 plus the
        /// vertical load times tan of the friction angle; base moment is the vertical load times
        /// B/8.
        /// </summary>
        protected void BaseCapacity()
        {
            double Pv;
            int i;
            double pi = 4.0 * Math.Atan(1d);
            double pi2 = pi / 180.0;
            i = m_base_layer;
            m_Vb = m_c[i] * pi * m_B * m_B / 4.0;
            Pv = m_Pappl + 0.15 * pi * m_B * m_B * m_D / 4.0;
            // When water depth m_zw is above m_D, 0.0624 times the submerged volume is removed.
            // Example: B = 2, m_D = 10, m_zw = 4 removes 0.0624 × π × 4 × 6 / 4 ≈ 1.18.
            if (m_zw < m_D)
            {
                Pv += -0.0624 * pi * m_B * m_B * (m_D - m_zw) / 4.0;
            }
            // m_phi is in degrees; pi2 converts it to radians for Math.Tan.
            m_Vb += Pv * Math.Tan(m_phi[i] * pi2);
            m_Mb = Pv * m_B / 8.0;
        }
        /// <summary>
        /// Sums side resistance over all slices into the parts above and below the center of
        /// rotation and stores twice the smaller sum in m_side_M. It needs m_i_COR, m_p_ult and the
        /// layer arrays from the earlier steps.
        /// </summary>
        protected void SideShearM()
        {
            int i, layer;
            double s, ssm_up, ssm_down;
            double st;
            double alpha_down;
            double pi = 4.0 * Math.Atan(1d);
            double pi2 = pi / 180.0;

            m_Bh = m_B + 2.0 * m_ta;
            ssm_up = 0d;
            ssm_down = 0d;
            for (i = 0; i <= m_nele; i++)
            {
                // Mid-depth of slice i for 0.1-deep slices: slice 3 sits at 0.35.
                Double z = 0.1 * i + 0.05;
                layer = m_layer[i];
                alpha_down = 0.0;
                // Adhesion factor 0.21 + 0.54 / c, capped at 1 and zero when cohesion is not
                // positive. Example: c = 1 gives 0.75; c = 0.5 gives 1.29, which is capped to 1.
                if (m_c[layer] > 0.0)
                    alpha_down = .21 + 0.54 / m_c[layer];
                if (alpha_down > 1.0)
                    alpha_down = 1.0;
                s = alpha_down * m_B * m_c[layer];
                s += .7 * m_p_ult[i] * Math.Tan(m_phi[layer] * pi2);
                // Rock layers replace the soil value with B times the rock strength.
                if (m_material[layer] == LayerTypes.Rock)
                    s = m_B * m_crock[layer];
                m_ssm[i] = s * 0.4 * m_B;
            // For embedded poles the soil value is recomputed on the widened width m_Bh, and a
            // second value is computed from m_can and m_phia on width B; the smaller of the two is
            // kept.
            if (m_ptype == PoleType.DirectEmbeddedPole)
                {
                    s=alpha_down*m_Bh*m_c[layer];
                    s+=.7*m_p_ult[i] * Math.Tan(m_phi[layer] * pi2);
                    m_ssm[i] = s * 0.4 * m_Bh;
                    alpha_down=0d;
                    if (m_can > 0d)
                    {
                        alpha_down = .21 + .54 / m_can;
                    }
                    if (alpha_down > 1d)
                        alpha_down = 1.0;
                    st=alpha_down*m_B*m_can;
                    st+=.7*m_p_ult[i]*Math.Tan(m_phia*pi2);
                    st=st*.4*m_B;
                    if (st < m_ssm[i])
                    {
                        m_ssm[i] = st;
                    }
                }
                s = m_ssm[i];
                UpOrDown(z, ref ssm_up, ref ssm_down, i, s);
            }

            m_side_M = getSM(ssm_up, ssm_down);
        }
        /// <summary>
        /// Adds 0.1 × p_tau, one slice's resistance, to the total above the center of rotation when
        /// p_i ≤ m_i_COR, and to the total below it otherwise.
        /// </summary>
        protected void UpOrDown(double p_z, ref double p_v_up, ref double p_v_down, int p_i, double p_tau)
        {
            if (p_i <= m_i_COR)
            {
                p_v_up = p_v_up + 0.1 * p_tau;
            }
            else if (p_i > m_i_COR)
            {
                p_v_down = p_v_down + 0.1 * p_tau;
            }
            else
            {
                p_v_up = p_v_up + p_tau * (m_x - p_z);
                p_v_down = p_v_down + p_tau * (p_z + 0.1 - m_x);
            }


        }
        /// <summary>
        /// Twice the smaller total; equal totals use the up value. Example: up 5 and down 3 give 6.
        /// </summary>
        protected double getSM(double p_v_up, double p_v_down)
        {
            double pi = 4.0 * Math.Atan(1d);
            double tSM;
            if (p_v_up > p_v_down)
                tSM = 2.0*p_v_down;
            else
                tSM = 2.0 * p_v_up;
            return tSM;
        }
        public override double LoadRatio
        {
            get
            {
                return GeneralLoadRation();
            }
        }

        /// <summary>
        /// Calculations Capacity/Performance Criteria (Recoverable + Nonrecoverable)/(Deflection+Rotation-Height Adjustment) = Load Performance
        /// 
        /// Load Ratio is Demanded Load /Capacity
        /// </summary>
        /// <returns></returns>
        public double GeneralLoadRation()
        {
            double llr = 0.0;

            //Capacity is not allowed to be Negative
            CPerformance PerfocatnceCriteria = LoadPerformance();

            //First default to the nominal load as the capacity
            llr = ResNominalMoment;

            //The below conditions find which performance criteria IS CONTROLLING which makes the capacity lowest.
            //Each case, it checks that the capacity it finds is of a value greater than zero.  Then sets the capacity to the found 
            //value if it that value is smaller than the nominal capacity, or the capacityValue found in another performance criteria.

            if (PerfocatnceCriteria != null && !double.IsNaN(PerfocatnceCriteria.TotalDeflection))
            {
                // In each m_DetailedPerformance row, column 1 is the load; Location selects column
                // 0 for deflection or column 2 for rotation.
                double ExceedPerformanceCriteria = MFAD_CapacityForCertainCriteria(PerfocatnceCriteria.TotalDeflection, 0);
                llr = ((llr > ExceedPerformanceCriteria) && (ExceedPerformanceCriteria > 0)) ? ExceedPerformanceCriteria : llr;
            }

            if (PerfocatnceCriteria != null && !double.IsNaN(PerfocatnceCriteria.TotalRotation))
            {
                double ExceedPerformanceCriteria = MFAD_CapacityForCertainCriteria(PerfocatnceCriteria.TotalRotation, 2);
                llr = ((llr > ExceedPerformanceCriteria) && (ExceedPerformanceCriteria > 0)) ? ExceedPerformanceCriteria : llr;
            }

            if (PerfocatnceCriteria != null && !double.IsNaN(PerfocatnceCriteria.NonrecoverableDeflection))
            {
                // Nonrecoverable limits are matched against the permanent part of the response
                // rather than the total.
                double ExceedPerformanceCriteria = MFAD_CapacityForCertainCriteriaWithPR(PerfocatnceCriteria.NonrecoverableDeflection, 0);
                llr = ((llr > ExceedPerformanceCriteria) && (ExceedPerformanceCriteria > 0)) ? ExceedPerformanceCriteria : llr;
            }

            if (PerfocatnceCriteria != null && !double.IsNaN(PerfocatnceCriteria.NonrecoverableRotation))
            {
                double ExceedPerformanceCriteria = MFAD_CapacityForCertainCriteriaWithPR(PerfocatnceCriteria.NonrecoverableRotation, 2);
                llr = ((llr > ExceedPerformanceCriteria) && (ExceedPerformanceCriteria > 0)) ? ExceedPerformanceCriteria : llr;
            }


            // Demand is the moment plus shear times height above ground. Example: nominal capacity
            // 500 and a deflection capacity of 400 with demand 300 give 300 / 400 = 0.75.
            return ((EqMoment + EqShearLoad * EqAboveGround) / llr);

        }

        /// <summary>
        /// Finds the load at which column Location reaches RotationDisplacement, by linear
        /// interpolation of column 1 between the first row past the target and the row after it.
        /// </summary>
        private double MFAD_CapacityForCertainCriteria(double RotationDisplacement, int Location)
        {
            double ptemporary;
            double ptemporary1;
            int datapoint1;
            int datapoint;
            int i;

            ptemporary = 0;
            i = m_DetailedPerformance.Count;

            for (datapoint = 0; datapoint < i; datapoint = datapoint + 1)
            {
                ptemporary = m_DetailedPerformance[datapoint][Location];
                if (RotationDisplacement < ptemporary)
                {
                    break;
                }
            }
            // Uses the row after the stop row, or the last row when the scan ran to the end.
            if (datapoint >= i - 1)
            {
                datapoint1 = (i - 1);
            }
            else
            {
                datapoint1 = datapoint + 1;
            }
            ptemporary1 = m_DetailedPerformance[datapoint1][1];
            // Example: rows (0.5, 100), (1.0, 200), (1.5, 300) and target 0.75 stop at row 1 and
            // pair it with row 2, giving 300 − 100 / 0.5 × 0.75 = 150. If no row exceeds the
            // target, or the paired values are equal, the paired row's load is returned unchanged.
            if ((datapoint <= i - 1) && (Math.Abs(m_DetailedPerformance[datapoint1][Location] - m_DetailedPerformance[datapoint][Location]) > 0))
            {
                ptemporary1 = ptemporary1 - (m_DetailedPerformance[datapoint1][1] - m_DetailedPerformance[datapoint][1]) / (m_DetailedPerformance[datapoint1][Location] - m_DetailedPerformance[datapoint][Location])
                    * (m_DetailedPerformance[datapoint1][Location] - RotationDisplacement);
            }
            return ptemporary1;
        }

        /// <summary>
        /// Same lookup, but the value compared at each row is its nonrecoverable part: the row's
        /// value minus twice the value interpolated at half that row's load.
        /// </summary>
        private double MFAD_CapacityForCertainCriteriaWithPR(double RotationDisplacementR, int Location)
        {
            int datapoint;
            int datapoint1;
            double ptrp;
            double perform = 0d;
            double pfirst = 0d;
            double psecond;

            int i;
            i = m_DetailedPerformance.Count;

            int p1j = 0;
            for (datapoint = 0; datapoint < i; datapoint = datapoint + 1)
            {
                // SearchHalfLoad gets the previous index to continue from; the value at the
                // returned row is then interpolated toward half of row datapoint's load.
                p1j = SearchHalfLoad(datapoint, p1j);

                ptrp = m_DetailedPerformance[p1j][Location];

                if (p1j < i - 1)
                {
                    ptrp = ptrp + (m_DetailedPerformance[p1j + 1][Location] - m_DetailedPerformance[p1j][Location]) / (m_DetailedPerformance[p1j + 1][1] - m_DetailedPerformance[p1j][1])
                        * (m_DetailedPerformance[datapoint][1] / 2 - m_DetailedPerformance[p1j][1]);
                }
                // Example: value 1.0 at this load and 0.3 at half load give 1.0 − 0.6 = 0.4.
                perform = m_DetailedPerformance[datapoint][Location] - 2 * ptrp;
                if (RotationDisplacementR <= perform)
                {
                    break;
                }
            }

            int p1i1 = datapoint;

            if (datapoint >= i - 1)
            {
                datapoint1 = (i - 1);
            }
            else
            {
                datapoint1 = datapoint + 1;
            }

            // pfirst is the same nonrecoverable value for datapoint1; it stays 0 when datapoint1
            // is the last row.
            if (datapoint1 >= i - 1)
            {
                datapoint1 = (i - 1);
            }
            else
            {
                p1j = SearchHalfLoad(datapoint1, p1j);
                psecond = m_DetailedPerformance[p1j][Location];
                if (p1j < i - 1)
                {
                    psecond = psecond + (m_DetailedPerformance[p1j + 1][Location]
                            - m_DetailedPerformance[p1j][Location]) / (m_DetailedPerformance[p1j + 1][1]
                            - m_DetailedPerformance[p1j][1]) * (m_DetailedPerformance[datapoint1][1] / 2 - m_DetailedPerformance[p1j][1]);
                }
                pfirst = m_DetailedPerformance[datapoint1][Location] - 2 * psecond;
            }
            ptrp = m_DetailedPerformance[datapoint1][1];

            // Interpolates the load between p1i1 and datapoint1 against their nonrecoverable
            // values; otherwise returns datapoint1's load.
            if (p1i1 < i - 1 && Math.Abs(pfirst - perform) > 0)
            {
                ptrp = ptrp - (m_DetailedPerformance[datapoint1][1] - m_DetailedPerformance[p1i1][1]) / (pfirst - perform)
                    * (pfirst - RotationDisplacementR);
            }

            return ptrp;
        }

        /// <summary>
        /// Performance set of the active case, or null when either the case or its PerformanceID is
        /// missing from the collections.
        /// </summary>
        private CPerformance LoadPerformance()
        {
            CPerformance pcs = null;
            Dictionary<long, CPerformance> hcs;
            Dictionary<long, CCase> cc;
            CCase ccc;
            hcs = CSystemState.PerformanceCollection;
            cc = CSystemState.CaseCollection;
            ccc = cc.ContainsKey(CSystemState.ActiveCaseID) ? cc[CSystemState.ActiveCaseID] : null;
            if (ccc != null && hcs.ContainsKey(ccc.PerformanceID))
            {
                pcs = hcs[ccc.PerformanceID];
            }
            return pcs;
        }
        /// <summary>
        /// Same quantity as the numerator of GeneralLoadRation.
        /// </summary>
        public override double EqDisplayMoment
        {
            get
            {
                return EqMoment + EqShearLoad * EqAboveGround;
            }
        }
    }
}
