/*
 * Combines two separate drilled-shaft calculations, one fed the axial load case and one the shear
 * load case, into a single result that reports the more demanding of the two. Shared shaft, soil
 * and concrete inputs are copied from this object into both inner calculators at the start of
 * Process and GenerateConcrete, while soil layers are forwarded to both as they are loaded and
 * applied loads are set separately through the ForAxial and ForShear properties. Process runs both
 * and picks the controlling case by the larger load ratio; GenerateConcrete keeps the larger steel
 * area and the tighter spacings. Most other properties read through to one calculator or take the
 * maximum or minimum of both.
 */
using System;
using System.Collections.Generic;

namespace TORDERIO
{
    public class CTFADAlgorithms : CAlgorithms, IDualAlgorithms
    {
        /// <summary>
        /// Calculator for the axial load case, created with this object and reused by every Process
        /// and GenerateConcrete call.
        /// </summary>
        private CHFADAlgorithms axialAlgorithm = new CHFADAlgorithms();
        /// <summary>
        /// Calculator for the shear load case; it also supplies the shear and moment plots.
        /// </summary>
        private CHFADAlgorithms shearAlgorithm = new CHFADAlgorithms();

        public CTFADAlgorithms()
        {
        }

        /// <summary>
        /// Inputs set on this object reach the inner calculators only here, so changes made after
        /// Process have no effect until it runs again. It expects soil layers already passed
        /// through LoadGeotechnicalLayer and applied loads set through the ForAxial and ForShear
        /// properties.
        /// </summary>
        public override void Process()
        {
            //copy all the equation variables to the internal methods
            axialAlgorithm.EqSideShearSpring = this.EqSideShearSpring;
            axialAlgorithm.EqBaseShearSpring = this.EqBaseShearSpring;
            axialAlgorithm.EqBaseMomentSpring = this.EqBaseMomentSpring;
            axialAlgorithm.EqDrillDiameter = this.EqDrillDiameter;
            axialAlgorithm.EqAnnulusThickness = this.EqAnnulusThickness;
            axialAlgorithm.EqTotalUnitWeight = this.EqTotalUnitWeight;
            axialAlgorithm.EqPressuremeter = this.EqPressuremeter;
            axialAlgorithm.EqFrictionAngle = this.EqFrictionAngle;
            axialAlgorithm.EqShearStrength = this.EqShearStrength;
            axialAlgorithm.EqAboveGround = this.EqAboveGround;
            axialAlgorithm.EqDepthOfEmbedment = this.EqDepthOfEmbedment;
            axialAlgorithm.EqDiameterOfShaft = this.EqDiameterOfShaft;
            axialAlgorithm.EqDepthToWater = this.EqDepthToWater;
            axialAlgorithm.EqNoLayers = this.EqNoLayers;

            shearAlgorithm.EqSideShearSpring = this.EqSideShearSpring;
            shearAlgorithm.EqBaseShearSpring = this.EqBaseShearSpring;
            shearAlgorithm.EqBaseMomentSpring = this.EqBaseMomentSpring;
            shearAlgorithm.EqDrillDiameter = this.EqDrillDiameter;
            shearAlgorithm.EqAnnulusThickness = this.EqAnnulusThickness;
            shearAlgorithm.EqTotalUnitWeight = this.EqTotalUnitWeight;
            shearAlgorithm.EqPressuremeter = this.EqPressuremeter;
            shearAlgorithm.EqFrictionAngle = this.EqFrictionAngle;
            shearAlgorithm.EqShearStrength = this.EqShearStrength;
            shearAlgorithm.EqAboveGround = this.EqAboveGround;
            shearAlgorithm.EqDepthOfEmbedment = this.EqDepthOfEmbedment;
            shearAlgorithm.EqDiameterOfShaft = this.EqDiameterOfShaft;
            shearAlgorithm.EqDepthToWater = this.EqDepthToWater;
            shearAlgorithm.EqNoLayers = this.EqNoLayers;

            //both of these procedures need a moment to figure out what to do, so we plug in a zero in the places we know it won't add any
            axialAlgorithm.AppliedMomentUplift = 0;
            axialAlgorithm.AppliedMomentCompression = 0;
            shearAlgorithm.AppliedMomentUplift = 0;
            shearAlgorithm.AppliedMomentCompression = 0;
            //start the calculations
            axialAlgorithm.Process();
            shearAlgorithm.Process();

            //now we have to find out which of the two load cases provides the worst case scenario
            axialAlgorithm.SelectingControllingLoadCase();
            shearAlgorithm.SelectingControllingLoadCase();
            this.SelectingControllingLoadCase();

            //return the plot and save it since we already know it
            m_PlotDepth = axialAlgorithm.PlotDepth;
            m_Processed = true;
        }

        /// <summary>
        /// Copies the concrete and reinforcement inputs into both calculators, runs their design
        /// and keeps the worse result: steel area, bar count and spacing all come from whichever
        /// run needs more area. For example an axial area of 10 and a shear area of 12 take all
        /// three from the shear run; equal areas also take the shear run.
        /// </summary>
        public override void GenerateConcrete()
        {
            //load properties that are common to both algorithms
            axialAlgorithm.EqConcreteStrength = this.EqConcreteStrength;
            axialAlgorithm.EqLongitudinalSteelYield = this.EqLongitudinalSteelYield;
            axialAlgorithm.EqTieSteelYield = this.EqTieSteelYield;
            axialAlgorithm.EqCover = this.EqCover;
            axialAlgorithm.EqLongitudinalBar = this.EqLongitudinalBar;
            axialAlgorithm.EqBarMultiple = this.EqBarMultiple;
            axialAlgorithm.EqTieBar = this.EqTieBar;
            axialAlgorithm.ShearStressMethod = this.ShearStressMethod;
            axialAlgorithm.MinLongitudinalSteelRatioMethod = this.MinLongitudinalSteelRatioMethod;

            shearAlgorithm.EqConcreteStrength = this.EqConcreteStrength;
            shearAlgorithm.EqLongitudinalSteelYield = this.EqLongitudinalSteelYield;
            shearAlgorithm.EqTieSteelYield = this.EqTieSteelYield;
            shearAlgorithm.EqCover = this.EqCover;
            shearAlgorithm.EqLongitudinalBar = this.EqLongitudinalBar;
            shearAlgorithm.EqBarMultiple = this.EqBarMultiple;
            shearAlgorithm.EqTieBar = this.EqTieBar;
            shearAlgorithm.ShearStressMethod = this.ShearStressMethod;
            shearAlgorithm.MinLongitudinalSteelRatioMethod = this.MinLongitudinalSteelRatioMethod;

            axialAlgorithm.GenerateConcrete();
            shearAlgorithm.GenerateConcrete();

            if (axialAlgorithm.ResArea > shearAlgorithm.ResArea)
            {
                m_totalAs = axialAlgorithm.ResArea; //set the required steel area
                m_Nbars = axialAlgorithm.ResNoBars; // required Nbars
                m_spacing = axialAlgorithm.ResSpacing; //required spacing
            }
            else
            {
                m_totalAs = shearAlgorithm.ResArea; //set the required steel area
                m_Nbars = shearAlgorithm.ResNoBars; // required Nbars
                m_spacing = shearAlgorithm.ResSpacing; //required spacing
            }
            // Minimum bar spacing takes the smaller of the two runs, whichever run supplied the
            // area.
            m_mins = Math.Min(axialAlgorithm.ResMinSpacing, shearAlgorithm.ResMinSpacing);

            // Clearing and refilling the same list means a list previously returned by
            // ResTieBarSpacing changes in place.
            m_TieBarSpacing.Clear();
            List<double> axialSpacing = axialAlgorithm.ResTieBarSpacing;
            List<double> shearSpacing = shearAlgorithm.ResTieBarSpacing;
            // Tie bar spacings are combined position by position, keeping the smaller spacing, and
            // where one list is longer its extra entries are copied unchanged. With axial spacings
            // 6, 8, 10 and shear spacings 7, 5 the result is 6, 5, 10.
            int maxCount = Math.Max(axialSpacing.Count, shearSpacing.Count);

            for (int i = 0; i < maxCount; i++)
            {
                if (i >= axialSpacing.Count)
                {
                    m_TieBarSpacing.Add(shearSpacing[i]);
                }
                else if (i >= shearSpacing.Count)
                {
                    m_TieBarSpacing.Add(axialSpacing[i]);
                }
                else if (axialSpacing[i] < shearSpacing[i])
                {
                    m_TieBarSpacing.Add(axialSpacing[i]);
                }
                else
                {
                    m_TieBarSpacing.Add(shearSpacing[i]);
                }
            }
        }

        /// <summary>
        /// Takes the controlling load index, the nominal and design vertical loads, the shear load
        /// and the moment from whichever calculator has the higher load ratio, with the shear
        /// calculator winning ties. Ratios of 1.2 axial and 0.9 shear take every value from the
        /// axial run. Both inner calculators must already have selected their own controlling
        /// cases, as Process arranges.
        /// </summary>
        public override void SelectingControllingLoadCase()
        {
            if (axialAlgorithm.LoadRatio > shearAlgorithm.LoadRatio)//we found which algorithm has the higher load ratio, and that is the controlling load
            {
                m_ControllingLoadIndex = axialAlgorithm.ControllingLoadIndex; //set the controlling moment index
                //the rest of the variables haven't been populated yet, so we need to take them from the algorithms
                m_NominalVertical = axialAlgorithm.ResNominalVertical;
                m_DesignlVertical = axialAlgorithm.ResDesignlVertical;
                m_Vu = axialAlgorithm.ResNominalShearLoad;
                m_Mu_total = axialAlgorithm.ResNominalMoment;
            }
            else
            {
                m_ControllingLoadIndex = shearAlgorithm.ControllingLoadIndex; //set the controlling moment index
                //the rest of the variables haven't been populated yet, so we need to take them from the algorithms
                m_NominalVertical = shearAlgorithm.ResNominalVertical;
                m_DesignlVertical = shearAlgorithm.ResDesignlVertical;
                m_Vu = shearAlgorithm.ResNominalShearLoad;
                m_Mu_total = shearAlgorithm.ResNominalMoment;
            }
        }

        /// <summary>
        /// Agrees with SelectingControllingLoadCase: the larger of the two inner ratios, which on a
        /// tie is the same number either way.
        /// </summary>
        public override double LoadRatio
        {
            get
            {
                return Math.Max(axialAlgorithm.LoadRatio,shearAlgorithm.LoadRatio); //get the LoadRatio of our controlling load
            }
        }

        /// <summary>
        /// Each layer goes to both calculators with identical values, so their soil profiles stay
        /// the same.
        /// </summary>
        public override void LoadGeotechnicalLayer(int p_LayerNo, LayerTypes p_LayerType, double p_depth, double p_TotalWeight, double p_pressure, double p_FrictionAngle, double p_ShearStrength, double p_RockShearStrength)
        {
            axialAlgorithm.LoadGeotechnicalLayer(p_LayerNo, p_LayerType, p_depth, p_TotalWeight, p_pressure, p_FrictionAngle, p_ShearStrength, p_RockShearStrength);
            shearAlgorithm.LoadGeotechnicalLayer(p_LayerNo, p_LayerType, p_depth, p_TotalWeight, p_pressure, p_FrictionAngle, p_ShearStrength, p_RockShearStrength);
        }

        /// <summary>
        /// Exposes the inner calculators for direct reading or setup; applied moments set through
        /// them are reset to zero by Process.
        /// </summary>
        public CHFADAlgorithms Axial { get { return axialAlgorithm; } }
        public CHFADAlgorithms Shear { get { return shearAlgorithm; } }

        /// <summary>
        /// Decided from the shear calculator's applied loads only: uplift when its uplift shear
        /// exceeds its compression shear, so equal values select compression. With 20 uplift and 15
        /// compression the uplift plots are used.
        /// </summary>
        public bool PlotsAreForUplift
        {
            get
            {
                return this.shearAlgorithm.AppliedShearUplift > this.shearAlgorithm.AppliedShearCompression;
            }
        }

        public bool PlotsAreForCompression
        {
            get
            {
                return !PlotsAreForUplift;
            }
        }

        /// <summary>
        /// Picks the shear run's uplift or compression shear plot according to PlotsAreForUplift.
        /// </summary>
        public override List<double> PlotShear
        {
            get
            {
                if (PlotsAreForUplift)
                {
                    return shearAlgorithm.PlotUpliftShear;
                }
                else
                {
                    return shearAlgorithm.PlotCompressionShear;
                }
            }
        }

        /// <summary>
        /// Same direction choice as PlotShear, applied to the moment plot.
        /// </summary>
        public override List<double> PlotMoment
        {
            get
            {
                if (PlotsAreForUplift)
                {
                    return shearAlgorithm.PlotUpliftMoment;
                }
                else
                {
                    return shearAlgorithm.PlotCompressionMoment;
                }
            }
        }

        /// <summary>
        /// Applied loads live only in the inner calculators; these properties read and write them
        /// directly, one per calculator, direction and load type.
        /// </summary>
        public double AppliedAxialUpliftForAxial { get { return axialAlgorithm.AppliedAxialUplift; } set { axialAlgorithm.AppliedAxialUplift = value; } }
        public double AppliedShearUpliftForAxial { get { return axialAlgorithm.AppliedShearUplift; } set { axialAlgorithm.AppliedShearUplift = value; } }
        public double AppliedAxialCompressionForAxial { get { return axialAlgorithm.AppliedAxialCompression; } set { axialAlgorithm.AppliedAxialCompression = value; } }
        public double AppliedShearCompressionForAxial { get { return axialAlgorithm.AppliedShearCompression; } set { axialAlgorithm.AppliedShearCompression = value; } }
        public double AppliedAxialUpliftForShear { get { return shearAlgorithm.AppliedAxialUplift; } set { shearAlgorithm.AppliedAxialUplift = value; } }
        public double AppliedShearUpliftForShear { get { return shearAlgorithm.AppliedShearUplift; } set { shearAlgorithm.AppliedShearUplift = value; } }
        public double AppliedAxialCompressionForShear { get { return shearAlgorithm.AppliedAxialCompression; } set { shearAlgorithm.AppliedAxialCompression = value; } }
        public double AppliedShearCompressionForShear { get { return shearAlgorithm.AppliedShearCompression; } set { shearAlgorithm.AppliedShearCompression = value; } }

        /// <summary>
        /// Read-only nominal values taken from the inner calculators.
        /// </summary>
        public double NominalAxialUpliftForAxial { get { return axialAlgorithm.NominalVerticalUplift; } }
        public double NominalShearUpliftForAxial { get { return axialAlgorithm.NominalShearUplift; } }
        public double NominalAxialCompressionForAxial { get { return axialAlgorithm.NominalVerticalCompression; } }
        public double NominalShearCompressionForAxial { get { return axialAlgorithm.NominalShearCompression; } }
        public double NominalAxialUpliftForShear { get { return shearAlgorithm.NominalVerticalUplift; } }
        public double NominalShearUpliftForShear { get { return shearAlgorithm.NominalShearUplift; } }
        public double NominalAxialCompressionForShear { get { return shearAlgorithm.NominalVerticalCompression; } }
        public double NominalShearCompressionForShear { get { return shearAlgorithm.NominalShearCompression; } }

        /// <summary>
        /// Design axial values come from the calculators, while design shear values are computed
        /// here as the nominal shear times StrengthFactor.
        /// </summary>
        public double DesignAxialUpliftForAxial { get { return axialAlgorithm.DesignVerticalUplift; } }
        public double DesignShearUpliftForAxial { get { return this.NominalShearUpliftForAxial * StrengthFactor; } }
        public double DesignAxialCompressionForAxial { get { return axialAlgorithm.DesignVerticalCompression; } }
        public double DesignShearCompressionForAxial { get { return this.NominalShearCompressionForAxial * StrengthFactor; } }
        public double DesignAxialUpliftForShear { get { return shearAlgorithm.DesignVerticalUplift; } }
        public double DesignShearUpliftForShear { get { return this.NominalShearUpliftForShear * StrengthFactor; } }
        public double DesignAxialCompressionForShear { get { return shearAlgorithm.DesignVerticalCompression; } }
        public double DesignShearCompressionForShear { get { return this.NominalShearCompressionForShear * StrengthFactor; } }

        /// <summary>
        /// Each ratio divides a design value by the matching applied load, so a design value of 150
        /// against an applied 100 gives 1.5. A positive design value over a zero applied load gives
        /// positive infinity, and zero over zero gives NaN, as double division does.
        /// </summary>
        public double RatioAxialUpliftForAxial { get { return this.DesignAxialUpliftForAxial / this.AppliedAxialUpliftForAxial; } }
        public double RatioShearUpliftForAxial { get { return this.DesignShearUpliftForAxial / this.AppliedShearUpliftForAxial; } }
        public double RatioAxialCompressionForAxial { get { return this.DesignAxialCompressionForAxial / this.AppliedAxialCompressionForAxial; } }
        public double RatioShearCompressionForAxial { get { return this.DesignShearCompressionForAxial / this.AppliedShearCompressionForAxial; } }
        public double RatioAxialUpliftForShear { get { return this.DesignAxialUpliftForShear / this.AppliedAxialUpliftForShear; } }
        public double RatioShearUpliftForShear { get { return this.DesignShearUpliftForShear / this.AppliedShearUpliftForShear; } }
        public double RatioAxialCompressionForShear { get { return this.DesignAxialCompressionForShear / this.AppliedAxialCompressionForShear; } }
        public double RatioShearCompressionForShear { get { return this.DesignShearCompressionForShear / this.AppliedShearCompressionForShear; } }

        /// <summary>
        /// Read straight from the inner calculators, giving the same larger area that
        /// GenerateConcrete stores.
        /// </summary>
        public override double ResArea { get { return Math.Max(axialAlgorithm.ResArea, shearAlgorithm.ResArea); } }
        /// <summary>
        /// Returns the combined list built by the last GenerateConcrete call.
        /// </summary>
        public override List<double> ResTieBarSpacing { get { return m_TieBarSpacing; } }
        /// <summary>
        /// Fixed at DrilledShaft: the setter ignores its value and stores DrilledShaft, and the
        /// getter stores it again before returning the base value.
        /// </summary>
        public override PoleType EqPoleType
        {
            get
            {
                EqPoleType = PoleType.DrilledShaft;
                return base.EqPoleType;
            }
            set
            {
                base.EqPoleType = PoleType.DrilledShaft;
            }
        }

        /// <summary>
        /// Per-direction results take the more demanding side: the larger area and bar count, and
        /// the smaller spacing and concrete shear strength.
        /// </summary>
        public double ResAreaCompression { get { return Math.Max(axialAlgorithm.ResAreaCompression, shearAlgorithm.ResAreaCompression); } }
        public double ResAreaUplift { get { return Math.Max(axialAlgorithm.ResAreaUplift, shearAlgorithm.ResAreaUplift); } }
        public int ResNoBarsCompression { get { return Math.Max(axialAlgorithm.ResNoBarsCompression, shearAlgorithm.ResNoBarsCompression); } }
        public int ResNoBarsUplift { get { return Math.Max(axialAlgorithm.ResNoBarsUplift, shearAlgorithm.ResNoBarsUplift); } }
        public double ResSpacingCompression { get { return Math.Min(axialAlgorithm.ResSpacingCompression, shearAlgorithm.ResSpacingCompression); } }
        public double ResSpacingUplift { get { return Math.Min(axialAlgorithm.ResSpacingUplift, shearAlgorithm.ResSpacingUplift); } }
        public double ConcreteShearStrengthCompression { get { return Math.Min(axialAlgorithm.ConcreteShearStrengthCompression, shearAlgorithm.ConcreteShearStrengthCompression); } }
        public double ConcreteShearStrengthUplift { get { return Math.Min(axialAlgorithm.ConcreteShearStrengthUplift, shearAlgorithm.ConcreteShearStrengthUplift); } }
        /// <summary>
        /// Per-position lists are merged by CUtil.ListMerge, given Math.Max for required strengths
        /// and bar counts and Math.Min for tie bar spacings.
        /// </summary>
        public List<double> RequiredSteelStrengthsCompression { get { return CUtil.ListMerge<double>(axialAlgorithm.RequiredSteelStrengthsCompression, shearAlgorithm.RequiredSteelStrengthsCompression, Math.Max); } }
        public List<double> RequiredSteelStrengthsUplift { get { return CUtil.ListMerge<double>(axialAlgorithm.RequiredSteelStrengthsUplift, shearAlgorithm.RequiredSteelStrengthsUplift, Math.Max); } }
        public List<double> TieBarSpacingCompression { get { return CUtil.ListMerge<double>(axialAlgorithm.TieBarSpacingCompression, shearAlgorithm.TieBarSpacingCompression, Math.Min); } }
        public List<double> TieBarSpacingUplift { get { return CUtil.ListMerge<double>(axialAlgorithm.TieBarSpacingUplift, shearAlgorithm.TieBarSpacingUplift, Math.Min); } }
        public List<int> ResNoBarsListCompression { get { return CUtil.ListMerge<int>(axialAlgorithm.ResNoBarsListCompression, shearAlgorithm.ResNoBarsListCompression, Math.Max); } }
        public List<int> ResNoBarsListUplift { get { return CUtil.ListMerge<int>(axialAlgorithm.ResNoBarsListUplift, shearAlgorithm.ResNoBarsListUplift, Math.Max); } }
    }
}
