/*
 * Runs a two-case design of a pole foundation. Process first sets up depth slices and side
 * capacity. It then runs the same lateral chain (COR, Vul, PDeltaCurve, InternalForces,
 * PermanentDR) twice over shared fields, once with uplift loads and once with compression loads,
 * saving each case's results before the next pass overwrites them. After that it computes
 * effective weight and runs the uplift, compression and moment checks. GenerateConcrete uses the
 * stored per-case Vu and eccentricity, so it must run after Process; for drilled shafts it sizes
 * longitudinal and tie steel for each case. The remaining members are capacity helpers and
 * property wrappers.
 */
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
        /// Both passes write the same m_Qappl, m_Mappl, m_eccen, m_Vu and plot arrays, so each
        /// case's results are copied out right after they are produced. BaseCompCap is called
        /// between the passes because only the compression check uses it.
        /// </summary>
        public override void Process()
        {
            // Supposed to be zero so that results do not depend on weight of embedment.
            m_SideShearSpring = false;
            m_BaseShearSpring = false;
            m_BaseMomentSpring = false;

            // Get relevant depth and above ground length from input file
            Input();

            // Generate multiple layers within a bonded length layer because of varying depth
            Generate();

            // Find the slice locations
            SlicesPU();

            // Side axial capacity
            SideAxialCap();
            // The applied axial load is zeroed for the lateral passes; GenerateConcrete sets
            // m_Pappl per case before moment design.
            m_Pappl = 0;

            // With no stick-up for a direct embedded pole, the lever-arm term below adds nothing,
            // so m_Mappl equals the input moment.
            if (EqPoleType == PoleType.DirectEmbeddedPole)
            {
                m_stick = 0.0;
            }

            m_Qappl = m_UQappl;
            // Groundline moment adds the shear acting over the stick-up. Example: Q=10 k, M=50
            // k-ft and stick=2 ft give m_Mappl=70 k-ft and m_eccen=7 ft.
            m_Mappl = m_UMappl + m_Qappl * m_stick;
            // With zero shear the eccentricity is forced to 0 rather than dividing by zero.
            if (m_Qappl != 0.0)
            {
                m_eccen = m_Mappl / m_Qappl;
            }
            else
            {
                m_eccen = 0.0;
            }
            m_Vb = m_Mb = 0.0;
            // Spring model
            for (m_j = 0; m_j <= m_nele; m_j++)
            {
                // This loop uses the field m_j as its counter, and it writes indices 0 through
                // m_nele inclusive, so m_ssm needs at least m_nele+1 entries.
                m_ssm[m_j] = 0.0;
            }
            m_side_M = 0.0;
            // Centers of Rotation (C)
            m_i_COR = COR();
            // Ultimate Lateral Resistance of Pole (Vu)
            Vul();

            // These are saved now because the compression pass overwrites m_Vu and m_eccen.
            // GenerateConcrete later restores them for the uplift steel design.
            m_Vu_uplift = m_Vu;
            m_ec_uplift = m_eccen;

            PDeltaCurve();

            InternalForces();

            PermanentDR();

            // Copy the arrays for display, but don't need them for engine since already have internal to program values
            m_PlotShearUplift = new List<double>();
            // Elements are copied into a new list so the uplift profile stays intact when the
            // compression pass runs InternalForces again.
            foreach (double item in PlotShear)
            {
                m_PlotShearUplift.Add(item);
            }

            m_PlotMomentUplift = new List<double>();
            foreach (double item in PlotMoment)
            {
                m_PlotMomentUplift.Add(item);
            }

            // Switch load magnitudes for base compression case analysis
            BaseCompCap();  // Capacity of Base of Pole

            // This second pass repeats the uplift sequence with compression loads. BaseCompCap has
            // just set m_base_C_cap and m_base_C_design, which CheckComp reads.
            m_Qappl = m_CQappl;
            m_Mappl = m_CMappl + m_Qappl * m_stick;
            if (m_Qappl != 0.0)
            {
                m_eccen = m_Mappl / m_Qappl;
            }
            else
            {
                m_eccen = 0.0;
            }

            m_i_COR = COR(); // Centers of Rotation (C)

            Vul();  // Ultimate Lateral Resistance of Pole (Vu)

            m_Vu_compression = m_Vu;
            m_ec_compression = m_eccen;

            PDeltaCurve();

            InternalForces();

            PermanentDR();

            // Copy the arrays for display
            m_PlotShearCompression = new List<double>();
            foreach (double item in PlotShear)
            {
                m_PlotShearCompression.Add(item);
            }

            m_PlotMomentCompression = new List<double>();
            foreach (double item in PlotMoment)
            {
                m_PlotMomentCompression.Add(item);
            }

            // Convert stiffness from pci to psf
            for (int j = 0; j < 10; j++)
            {
                // Only the first 10 entries are converted, so m_es must hold at least 10. Example:
                // 288 becomes 2.
                m_es[j] = m_es[j] / 144;
            }

            // This must come before CheckUplift and CheckComp, which both read m_eff_weight.
            CalcEffWeight();

            // The returned booleans are not kept here. CheckUplift and CheckComp are called for
            // their side effect of filling m_up_factored and m_comp_factored.
            CheckUplift();
            CheckMomentUplift();
            CheckComp();
            CheckMomentComp();

            // The flag is set only when every step above finishes without throwing.
            m_Processed = true;
        }

        /// <summary>
        /// This does nothing unless the pole is a drilled shaft. m_B is switched from feet to
        /// inches for section design and divided back by 12 before each Input call and at the end,
        /// so the field leaves in feet.
        /// </summary>
        public override void GenerateConcrete()
        {
            if (EqPoleType == PoleType.DrilledShaft)
            {
                // After Input, the shear is taken from the applied shear and Vu and eccentricity
                // from Process. Because m_eccen was m_Mappl/m_Qappl, Q=10 k with e=7 ft reproduces
                // 70 k-ft.
                Input();
                m_Qappl = m_UQappl;
                m_Vu = m_Vu_uplift;
                m_eccen = m_ec_uplift;
                m_Mappl = m_Qappl * m_eccen;
                PDeltaCurve();

                InternalForces();

                // Convert stiffness from pci to psf
                for (int j = 0; j < 10; j++)
                    m_es[j] = m_es[j] / 144;

                C_props();

                Bar_props();
                // The axial load is the uplift (negative) plus the concrete weight, 0.15 times
                // length times the area πB²/4, where Atan(1)=π/4. Example: B=3 ft and
                // dMax+stick=20 ft give 21.2 k, so Uappl=30 k yields m_Pa=-8.8 k.
                m_Pa = -m_Uappl + 0.15 * (m_dMax + m_stick) * Math.Atan(1) * m_B * m_B;
                m_B *= 12;    // Circular Section FOD
                Lump_As();
                m_rhomin = rhomin();
                m_rho1 = m_rhomin;

                Find_rho();

                // The steel from Find_rho is saved before later design calls overwrite the shared
                // m_totalAs and m_Nbars.
                m_UtotalAs = m_totalAs;
                m_UNbars = m_Nbars;
                m_Uspacing = m_spacing;
                // For shear design the axial load is the bare uplift, without the concrete weight.
                m_Pa = -m_Uappl;
                Design_for_V();

                m_UphiVc = m_phiVc;

                // The lists are cleared and refilled in place, so callers holding
                // RequiredSteelStrengthsUplift see the new values. m_phiVs must have at least as
                // many entries as m_TieBarSpacing.
                m_UpliftTieBarSpacing.Clear();
                m_UphiVs.Clear();

                for (m_j = 0; m_j < m_TieBarSpacing.Count; m_j++)
                {
                    m_UpliftTieBarSpacing.Add(m_TieBarSpacing[m_j]);
                    m_UphiVs.Add(m_phiVs[m_j]);
                }

                m_Pappl = -m_Uappl;
                // Design_For_M_AllPier appends one bar count per depth, so the list is emptied
                // first.
                m_NbarsList.Clear();    // Number of Reinforcement Bars

                Design_For_M_AllPier();

                // The larger of the axial-design and flexural-design steel areas governs. Example:
                // 4.0 in² from Find_rho and 5.2 in² from moment keep 5.2 and its bar count.
                if (m_UtotalAs < m_totalAs)
                {
                    m_UtotalAs = m_totalAs;
                    m_UNbars = m_Nbars;
                }


                m_ResNoBarsListUplift.Clear();
                // The counts are copied out because m_NbarsList is cleared and refilled for the
                // compression case.
                m_ResNoBarsListUplift.AddRange(m_NbarsList);

                /////////////////////////////////////////////////////
                // Base compression versions
                /////////////////////////////////////////////////////
                m_B /= 12;
                // m_B was returned to feet on the previous line, so the weight term below uses the
                // same units as the uplift case did.
                Input();
                m_Vu = m_Vu_compression;
                m_Qappl = m_CQappl;
                m_eccen = m_ec_compression;
                m_Mappl = m_Qappl * m_eccen;
                PDeltaCurve();
                InternalForces();
                // Compression adds the concrete weight to the applied load instead of working
                // against it.
                m_Pa = m_Cappl + 0.15 * (m_dMax + m_stick) * Math.Atan(1) * m_B * m_B;
                m_B *= 12;    // Circular Section FOD

                // Convert stiffness from pci to psf
                for (int j = 0; j < 10; j++)
                    m_es[j] = m_es[j] / 144;

                m_rhomin = rhomin();
                m_rho1 = m_rhomin;

                Find_rho();

                Design_for_V();
                m_CtotalAs = m_totalAs;
                m_CNbars = m_Nbars;
                m_Cspacing = m_spacing;
                m_CphiVc = m_phiVc;

                m_CompressionTieBarSpacing.Clear();
                m_CphiVs.Clear();
                for (m_j = 0; m_j < m_TieBarSpacing.Count; m_j++)
                {
                    m_CompressionTieBarSpacing.Add(m_TieBarSpacing[m_j]);
                    m_CphiVs.Add(m_phiVs[m_j]);
                }

                // Compression is positive here; Design_For_M_AllPier adds the concrete weight
                // above each depth to it.
                m_Pappl = m_Cappl;
                m_NbarsList.Clear();
                Design_For_M_AllPier();
                if (m_CtotalAs < m_totalAs)
                {
                    m_CtotalAs = m_totalAs;
                    m_CNbars = m_Nbars;
                }

                m_ResNoBarsListCompression.Clear();
                m_ResNoBarsListCompression.AddRange(m_NbarsList);
                // This restores m_B to feet.
                m_B /= 12; // Circular Section FOD

            }
        }

        /// <summary>
        /// Designs flexural steel at each plotted depth. The axial load at a depth is m_Pappl plus
        /// the concrete weight above it, and the design moment is that depth's moment. It keeps the
        /// largest m_totalAs, with its m_phiMn, and seeds both from the values on entry, so the
        /// result never drops below the entry area. m_B must be in inches, since /144 converts in²
        /// to ft². Example: B=36 in at depth 10 ft with stick 2 ft adds 12.7 k.
        /// </summary>
        public void Design_For_M_AllPier()
        {
            double tmpTotalAs = m_totalAs;
            double tmpPhiMn = m_phiMn;

            // Mismatched lengths throw before any design or list append happens.
            int loopCount = Math.Min(m_PlotDepth.Count, m_PlotMoment.Count);
            if (m_PlotDepth.Count != m_PlotMoment.Count)
            {
                throw new Exception(string.Format("Depth ({0}) and Moment ({1}) arrays have inconsistent lengths", m_PlotDepth.Count, m_PlotMoment.Count));
            }
            int maxNbar = 0;
            for (int m_i = 0; m_i < loopCount; m_i++)
            {

                m_Pa = m_Pappl + 0.15 * (m_PlotDepth[m_i] + m_stick) * Math.Atan(1) * m_B * m_B / 144.0;

                m_Mdes = m_PlotMoment[m_i];

                Design_For_M();

                if (tmpTotalAs < m_totalAs)
                {
                    tmpTotalAs = m_totalAs;
                    tmpPhiMn = m_phiMn;
                }

                //////////////////////////////////////////////
                //          Bar Size list at each depth
                //////////////////////////////////////////////
                m_NbarsList.Add(m_Nbars);

                // The first depth always seeds maxNbar, and ties also update. With no depths,
                // m_Nbars ends as 0.
                if (m_i == 0 || maxNbar <= m_Nbars)
                {
                    maxNbar = m_Nbars;
                }

            }
            // The largest count is tracked separately from the largest area, so m_Nbars may come
            // from a different depth than m_totalAs.
            m_Nbars = maxNbar;  // Required as we have several  Nbar at each depth...

            m_totalAs = tmpTotalAs;
            m_phiMn = tmpPhiMn;

        }

        /// <summary>
        /// Sums short-term (capacity) and long-term (design) side resistance over m_nele+1 slices,
        /// each resistance times a perimeter, then scales by the slice thickness. For direct
        /// embedded poles each slice takes the smaller of the outer-soil and backfill-interface
        /// values.
        /// </summary>
        private void SideAxialCap()
        {
            double per = Math.PI * m_B;
            double llim = Math.PI / 180.0;
            double c, Sigma_c, Nc, Nq, Nq2;

            // calculate culivert parameters
            double d_one = 0.0;
            double per_one = 0.0;
            if (EqPoleType == PoleType.DirectEmbeddedPole)
            {
                // The outer diameter adds m_ta on each side. Example: B=2 ft with m_ta=0.5 ft
                // gives 3 ft.
                d_one = m_B + 2.0 * m_ta;
                per_one = Math.PI * d_one;
            }

            m_side_A_cap = 0.0;
            m_side_A_design = 0.0;
            for (int j = 0; j <= m_nele; j++)
            {  // Adhesion and Friction Capacity for Straight Pile in Cohesive or Cohesionless Soil

                // The slice depth is only used in the direct embedded branch below.
                double dep = 0.1 * j + 0.05; // bonded length - the centerpoint of each slice

                int k = m_layer[j];
                // Check if rock or cohesionless soil
                if (m_material[k] == LayerTypes.Rock)
                {
                    // For rock the design value is half the capacity.
                    c = m_crock[k];
                    Sigma_c = 0.5 * m_crock[k];
                }
                else
                {

                    double alpha = 0.0;
                    // The adhesion factor is capped at 1, and zero cohesion leaves it 0. Example:
                    // c=1 gives 0.75, while c=0.5 gives 1.29, which is capped to 1.
                    if (m_c[k] > 0.0)
                    { // max unit resistance based on undrained shear strength
                        alpha = 0.21 + 0.54 / m_c[k];
                        if (alpha > 1.0)
                        {
                            alpha = 1.0;
                        }
                    }

                    double s_s = Math.Sin(m_phi[k] * llim); // degrees to radians b4 trig
                    // Example: φ=30° gives (1+0.5)/(1-0.5)=3, and φ=0 gives 1.
                    Nc = (1 + s_s) / (1 - s_s);

                    // The factor is capped at Nc once B/D reaches about 0.42. Example: B/D=0.25
                    // gives 2·3·0.33≈1.98, which is kept.
                    double Nc1 = Nc * 2 * Math.Pow(m_B / m_D, 0.8);
                    if (Nc1 > Nc)
                        Nc1 = Nc;

                    c = alpha * m_c[k] + Nc1 * m_q_eff[j] * Math.Tan(m_phi[k] * llim);
                    // The design value scales the cohesion term by 0.65 and the friction term by
                    // 0.56.
                    Sigma_c = 0.65 * alpha * m_c[k] + 0.56 * Nc1 * m_q_eff[j] * Math.Tan(m_phi[k] * llim);
                }

                double short_term = 0.0, long_term = 0.0;

                if (EqPoleType == PoleType.DrilledShaft)
                {  // For cohesion and cohesionless
                    short_term = c * per;
                    long_term = Sigma_c * per;
                }
                else
                {
                    short_term = c * per_one;   // Considering diameter and not per because direct embedded poles binds to the poured concrete.
                    long_term = Sigma_c * per_one;

                    Nq = Math.Sin(m_phia * llim);
                    Nq2 = 1.0;
                    // Overburden is converted to kips, and water pressure is removed below m_zw.
                    // Example: agamma=120, dep=5, zw=3 gives 0.6-0.125=0.475.
                    double sigsoil = m_agamma * dep / 1000.0;
                    if (dep > m_zw)
                        sigsoil = sigsoil - ((62.4 / 1000.0) * (dep - m_zw));// mainatin units of kip
                    c = m_can + Nq2 * sigsoil * Math.Tan(m_phia * llim);
                    Sigma_c = 0.65 * m_can + 0.56 * Nq2 * sigsoil * Math.Tan(m_phia * llim);

                    c *= per;
                    Sigma_c *= per;

                    if (c < short_term) // take the minimum (clay or cohesionless)
                    {
                        short_term = c;
                    }

                    if (Sigma_c < long_term) // take the minimum (clay or cohesionless)
                    {
                        long_term = Sigma_c;
                    }
                }

                m_side_A_cap += short_term;
                m_side_A_design += long_term;
            }

            // this 0.1 comes from 1/10 because the interval is .1...
            m_side_A_cap = 0.1 * m_side_A_cap;
            m_side_A_design = 0.1 * m_side_A_design;
        }

        /// <summary>
        /// Returns the smallest bearing value over layers that overlap the zone from the tip depth
        /// m_D to m_D+m_B. For direct embedded poles it returns 0 and leaves m_base_C_design
        /// unchanged.
        /// </summary>
        private void BaseCompCap()
        {
            if (EqPoleType == PoleType.DirectEmbeddedPole)
            {
                m_base_C_cap = 0;
                return;
            }

            int i;

            i = 0;
            // Both values start at infinity. If no layer overlaps the bearing zone, they stay
            // infinite.
            m_base_C_cap = Double.PositiveInfinity;
            m_base_C_design = Double.PositiveInfinity;
            double prevdep = 0.0;
            for (i = 0; i < m_nlay; i++)
            {
                double dep = m_z[i]; // Wall tip depth
                // Example: with D=20, B=3 and layer bottoms 15, 22 and 30, the second and third
                // layers are used.
                if (dep > m_D && prevdep < m_D + m_B)
                {
                    double angle = Math.PI * m_phi[i] / 180.0;
                    if (angle <= 0.0)
                    {
                        // A near-zero angle keeps the divisions by tanphi finite when φ is 0.
                        angle = 0.0000000001;
                    }
                    double tanphi = Math.Tan(angle);
                    double tan245 = Math.Tan(Math.PI / 4.0 + angle / 2.0);
                    // This gives the bearing factor Nq, and the next lines give Nc and Nγ.
                    // Example: φ=30° gives about 18.4, 30.1 and 22.4.
                    tan245 = Math.Exp(Math.PI * tanphi) * tan245 * tan245;
                    double Nqmod = (tan245 - 1.0) / tanphi;
                    double Ngmod = 2 * (tan245 + 1.0) * tanphi;

                    double sub;
                    // A water table inside the bearing zone gives partial submergence. Example:
                    // zw=D+B/2 gives γ-31.2.
                    if (m_zw < m_D)
                    {	// ground water depth lesser (above) than depth - submerged
                        sub = m_gamma[i] - 62.4;
                    }
                    else if (m_zw > (m_D + m_B))
                    { // ground water deeper (below) than wall tip depth
                        sub = m_gamma[i];
                    }
                    else
                    {
                        double sub1 = (m_zw - m_D) / m_B;
                        sub = m_gamma[i] - 62.4 * ((1.0 - sub1));
                    }
                    double Nc_shape, Nq_shape, r_shape;

                    // Nc_shape Calculation
                    Nc_shape = 1 + 0.4 * Math.Atan(m_D / m_B);
                    if (m_D / m_B < 1.0)
                        Nc_shape = 1 + 0.4 * (m_D / m_B);

                    // Nq_shape Calculation
                    Nq_shape = 1 + 2 * Math.Tan(angle) * Math.Pow((1 - Math.Sin(angle)), 2) * Math.Atan(m_D / m_B);
                    if (m_D / m_B < 1.0)
                        Nq_shape = 1 + 2 * Math.Tan(angle) * Math.Pow((1 - Math.Sin(angle)), 2) * (m_D / m_B);

                    // r_shape Calculation
                    r_shape = 1;

                    // The surcharge term uses the overburden at the last slice, m_q_eff[m_nele].
                    // The design value scales the cohesion term by 0.55 and the other terms by
                    // 0.45.
                    double Qdefault = Nqmod * (1.0 + tan245 / Nqmod) * Nc_shape * m_c[i] + 0.27 * m_B * Ngmod * r_shape * sub / 1000.0 + tan245 * (1 + tanphi) * Nq_shape * m_q_eff[m_nele];
                    double Qdesign = 0.55 * Nqmod * (1.0 + tan245 / Nqmod) * Nc_shape * m_c[i] + 0.45 * 0.27 * m_B * Ngmod * r_shape * sub / 1000.0 + 0.45 * tan245 * (1 + tanphi) * Nq_shape * m_q_eff[m_nele];

                    if (m_base_C_cap > Qdefault)
                    {
                        m_base_C_cap = Qdefault;
                    }

                    if (m_base_C_design > Qdesign)
                    {
                        m_base_C_design = Qdesign;
                    }
                }

                prevdep = dep;
            }

            // Only the capacity becomes a force. The design value stays per unit area, and
            // CheckComp multiplies it by the area.
            m_base_C_cap *= Math.PI * m_B * m_B / 4;

        }

        public void CalcEffWeight()
        { // Direct embedded poles get their weight from attached concrete
            // The plan area is πB²/4 in ft², because Atan(1)=π/4.
            double area = Math.Atan(1) * m_B * m_B;
            // need to reduce by void volume below water
            m_eff_weight = 0;
            if (EqPoleType == PoleType.DrilledShaft)
            {
                // Example: B=3 ft, D=20 ft and stick=2 ft give 0.15·7.07·22=23.3 k. A water table
                // at 15 ft removes 0.0624·7.07·5=2.2 k.
                m_eff_weight = .15 * area * (m_D + m_stick);
                if (m_D > m_zw)
                    m_eff_weight = m_eff_weight - .0624 * area * (m_D - m_zw);
            }
        }

        /// <summary>
        /// Returns true when the applied uplift shear exceeds the side design resistance plus 0.9
        /// of the effective weight. Example: 40 k plus 0.9·20 k gives a limit of 58 k.
        /// </summary>
        public bool CheckUplift()
        {
            bool bUplift = false;
            // factoring of unconservative uplift
            m_up_factored = m_side_A_design + .9 * m_eff_weight;
            if (AppliedShearUplift > m_up_factored)
                bUplift = true;
            return bUplift;
        }

        public bool CheckMomentUplift()
        {
            // This is true only when the applied moment strictly exceeds the factored nominal
            // moment.
            return AppliedMomentUplift > NominalMomentUplift * StrengthFactor;
        }

        /// <summary>
        /// Returns true when the compression load exceeds base design times area plus side design,
        /// minus 1.1 of the effective weight.
        /// </summary>
        public bool CheckComp()
        {
            bool bComp = false;
            // Factoring up conservative force on impending failure
            m_comp_factored = m_base_C_design * Math.PI * m_B * m_B / 4.0 + m_side_A_design - 1.1 * m_eff_weight;
            if (m_Cappl > m_comp_factored)
                bComp = true;
            return bComp;
        }

        public bool CheckMomentComp()
        {
            return AppliedMomentCompression > NominalMomentCompression * StrengthFactor;
        }


        /// <summary>
        /// This stores the shaft circumference, πB, in m_Qprime.
        /// </summary>
        private void SideShearResistance()
        {
            // Scalar of circumference.
            m_Qprime = Math.PI * m_B;
        }
        /// <summary>
        /// The marker properties below are plain get and set wrappers over the fields set in the
        /// constructor.
        /// </summary>
        public System.Drawing.ContentAlignment UpliftShearMarkerlocation
        {
            get
            {
                return this.m_UpliftShearMarkerlocation;
            }
            set
            {
                this.m_UpliftShearMarkerlocation = value;
            }
        }

        public System.Drawing.ContentAlignment UpliftMomentMarkerlocation
        {
            get
            {
                return this.m_UpliftMomentMarkerlocation;
            }
            set
            {
                this.m_UpliftMomentMarkerlocation = value;
            }
        }
        public bool UpliftShearMarkerVisible
        {
            get
            {
                return this.m_UpliftShearMarkerVisible;
            }
            set
            {
                m_UpliftShearMarkerVisible = value;
            }
        }
        public bool UpliftMomentMarkerVisible
        {
            get
            {
                return this.m_UpliftMomentMarkerVisible;
            }
            set
            {
                this.m_UpliftMomentMarkerVisible = value;
            }
        }
        public System.Drawing.ContentAlignment CompressionShearMarkerlocation
        {
            get
            {
                return this.m_CompressionShearMarkerlocation;
            }
            set
            {
                this.m_CompressionShearMarkerlocation = value;
            }
        }

        public System.Drawing.ContentAlignment CompressionMomentMarkerlocation
        {
            get
            {
                return this.m_CompressionMomentMarkerlocation;
            }
            set
            {
                this.m_CompressionMomentMarkerlocation = value;
            }
        }
        public bool CompressionShearMarkerVisible
        {
            get
            {
                return this.m_CompressionShearMarkerVisible;
            }
            set
            {
                this.m_CompressionShearMarkerVisible = value;
            }
        }
        public bool CompressionMomentMarkerVisible
        {
            get
            {
                return this.m_CompressionMomentMarkerVisible;
            }
            set
            {
                this.m_CompressionMomentMarkerVisible = value;
            }
        }

        public virtual long CompressionControllingLoadIndex
        {
            get
            {
                return m_CompressionControllingLoadIndex;
            }
            set
            {
                m_CompressionControllingLoadIndex = value;
            }
        }

        public virtual long UpliftControllingLoadIndex
        {
            get
            {
                return m_UpliftControllingLoadIndex;
            }
            set
            {
                m_UpliftControllingLoadIndex = value;
            }
        }

        public virtual string CompressionLoadName
        {
            get
            {
                return m_CompressionLoadName;
            }
            set
            {
                m_CompressionLoadName = value;
            }
        }

        public virtual string UpliftLoadName
        {
            get
            {
                return m_UpliftLoadName;
            }
            set
            {
                m_UpliftLoadName = value;
            }
        }

        /// <summary>
        /// Process assigns new lists on each run, so a list obtained earlier keeps the previous
        /// run's profile.
        /// </summary>
        public virtual List<double> PlotUpliftShear
        {
            get
            {
                return m_PlotShearUplift;
            }
        }

        public virtual List<double> PlotUpliftMoment
        {
            get
            {
                return m_PlotMomentUplift;
            }
        }

        /// <summary>
        /// GenerateConcrete clears and refills this list in place, so a list obtained earlier sees
        /// the new values.
        /// </summary>
        public virtual List<double> RequiredSteelStrengthsUplift
        {
            get
            {
                return m_UphiVs;
            }
        }
        
        public virtual List<double> PlotCompressionShear
        {
            get
            {
                return m_PlotShearCompression;
            }
        }

        public virtual List<double> PlotCompressionMoment
        {
            get
            {
                return m_PlotMomentCompression;
            }
        }

        public virtual List<double> RequiredSteelStrengthsCompression
        {
            get
            {
                return m_CphiVs;
            }
        }

    }
}
