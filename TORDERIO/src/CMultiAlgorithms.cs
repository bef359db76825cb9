using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace TORDERIO
{
    /// <summary>
    /// Runs several algorithms of one kind on the same soil and shaft, each with its own loads
    /// (HFAD: the maximum-axial pair and the maximum-moment pair). Inputs set on the container are
    /// copied to every child before a run, as CTFADAlgorithms does for its two; the results are
    /// those of the child with the greatest load ratio, and the concrete design is the worst case
    /// of all children.
    /// </summary>
    public class CMultiAlgorithms<T> : CAlgorithms, IEnumerable<T>, IDualAlgorithms where T : CAlgorithms, IDualAlgorithms, new()
    {
        private readonly List<T> m_Algorithms = new List<T>();
        private T m_Controlling;

        /// <summary>
        /// Needed by the XmlSerializer of SaveXML; the dump then holds the children.
        /// </summary>
        public CMultiAlgorithms()
        {
        }

        public CMultiAlgorithms(int count)
        {
            for (int i = 0; i < count; i++)
            {
                m_Algorithms.Add(new T());
            }
        }

        public T this[int index]
        {
            get { return m_Algorithms[index]; }
        }

        /// <summary>
        /// Used by the XmlSerializer of SaveXML to rebuild the children.
        /// </summary>
        public void Add(T algorithm)
        {
            m_Algorithms.Add(algorithm);
        }

        public IEnumerator<T> GetEnumerator()
        {
            return m_Algorithms.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public override void Process()
        {
            CopyInputs();

            //start the calculations, each child picking its own controlling case
            foreach (T algorithm in m_Algorithms)
            {
                algorithm.Process();
                algorithm.SelectingControllingLoadCase();
            }

            // Runs only after every child has picked its own controlling case, since it reads
            // their LoadRatio and Res* results.
            this.SelectingControllingLoadCase();
            m_Processed = true;
        }

        public override void GenerateConcrete()
        {
            CopyInputs();
            foreach (T algorithm in m_Algorithms)
            {
                algorithm.GenerateConcrete();
            }

            // Keeps the largest required steel area; on a tie the later child is used, as
            // CTFADAlgorithms does.
            T governing = m_Algorithms[0];
            foreach (T algorithm in m_Algorithms)
            {
                if (algorithm.ResArea >= governing.ResArea)
                    governing = algorithm;
            }

            m_totalAs = governing.ResArea;
            m_Nbars = governing.ResNoBars;
            m_spacing = governing.ResSpacing;
            m_phiPn = governing.AxialCompressiveStrength;
            m_phiMn = governing.ConcreteMomentStrength;

            // Minimum spacing and concrete shear strength are the smallest of all children; the
            // per-depth lists are merged element by element.
            m_mins = m_Algorithms.Min(a => a.ResMinSpacing);
            m_phiVc = m_Algorithms.Min(a => a.ConcreteShearStrength);
            m_TieBarSpacing = CUtil.ListMerge(Math.Min, m_Algorithms.Select(a => a.ResTieBarSpacing).ToArray());
            m_phiVs = CUtil.ListMerge(Math.Max, m_Algorithms.Select(a => a.RequiredSteelStrengths).ToArray());
            m_NbarsList = CUtil.ListMerge(Math.Max, m_Algorithms.Select(a => a.ResNoBarsList).ToArray());
        }

        /// <summary>
        /// The XmlSerializer writes a container that is a collection as its children only, so they
        /// get the inputs before the dump.
        /// </summary>
        public override void SaveXML(string runType)
        {
            CopyInputs();
            base.SaveXML(runType);
        }

        /// <summary>
        /// Copies the inputs set on the container, shaft and soil as well as concrete, to every child.
        /// </summary>
        private void CopyInputs()
        {
            foreach (T algorithm in m_Algorithms)
            {
                algorithm.EqPoleType = this.EqPoleType;
                algorithm.EqSideShearSpring = this.EqSideShearSpring;
                algorithm.EqBaseShearSpring = this.EqBaseShearSpring;
                algorithm.EqBaseMomentSpring = this.EqBaseMomentSpring;
                algorithm.EqDrillDiameter = this.EqDrillDiameter;
                algorithm.EqAnnulusThickness = this.EqAnnulusThickness;
                algorithm.EqTotalUnitWeight = this.EqTotalUnitWeight;
                algorithm.EqPressuremeter = this.EqPressuremeter;
                algorithm.EqFrictionAngle = this.EqFrictionAngle;
                algorithm.EqShearStrength = this.EqShearStrength;
                algorithm.EqAboveGround = this.EqAboveGround;
                algorithm.EqDepthOfEmbedment = this.EqDepthOfEmbedment;
                algorithm.EqDiameterOfShaft = this.EqDiameterOfShaft;
                algorithm.EqDepthToWater = this.EqDepthToWater;
                algorithm.EqNoLayers = this.EqNoLayers;
                algorithm.RunNumber = m_RunNumber;
                algorithm.EqConcreteStrength = this.EqConcreteStrength;
                algorithm.EqLongitudinalSteelYield = this.EqLongitudinalSteelYield;
                algorithm.EqTieSteelYield = this.EqTieSteelYield;
                algorithm.EqCover = this.EqCover;
                algorithm.EqLongitudinalBar = this.EqLongitudinalBar;
                algorithm.EqBarMultiple = this.EqBarMultiple;
                algorithm.EqTieBar = this.EqTieBar;
                algorithm.ShearStressMethod = this.ShearStressMethod;
                algorithm.MinLongitudinalSteelRatioMethod = this.MinLongitudinalSteelRatioMethod;
            }
        }

        public override void SelectingControllingLoadCase()
        {
            // The child with the larger load ratio controls; on equal ratios the later one.
            m_Controlling = m_Algorithms[0];
            foreach (T algorithm in m_Algorithms)
            {
                if (algorithm.LoadRatio >= m_Controlling.LoadRatio)
                    m_Controlling = algorithm;
            }

            m_ControllingLoadIndex = m_Controlling.ControllingLoadIndex;
            m_NominalVertical = m_Controlling.ResNominalVertical;
            m_DesignlVertical = m_Controlling.ResDesignlVertical;
            m_Vu = m_Controlling.ResNominalShearLoad;
            m_Mu_total = m_Controlling.ResNominalMoment;

            //return the plots of the controlling child
            m_PlotDepth = m_Controlling.PlotDepth;
            m_PlotDeflection = m_Controlling.PlotDeflection;
            m_PlotShear = m_Controlling.PlotShear;
            m_PlotMoment = m_Controlling.PlotMoment;
            m_PlotLateralPressure = m_Controlling.PlotLateralPressure;
            m_DetailedPerformance = m_Controlling.DetailedPerformance;
        }

        public override double LoadRatio
        {
            get
            {
                // The greatest ratio is reported, so the combined ratio is never below any child.
                return m_Algorithms.Max(a => a.LoadRatio);
            }
        }

        public override void LoadGeotechnicalLayer(int p_LayerNo, LayerTypes p_LayerType, double p_depth, double p_TotalWeight, double p_pressure, double p_FrictionAngle, double p_ShearStrength, double p_RockShearStrength)
        {
            foreach (T algorithm in m_Algorithms)
            {
                algorithm.LoadGeotechnicalLayer(p_LayerNo, p_LayerType, p_depth, p_TotalWeight, p_pressure, p_FrictionAngle, p_ShearStrength, p_RockShearStrength);
            }
        }

        public override double ResActualTotalDisplacement { get { return m_Controlling == null ? base.ResActualTotalDisplacement : m_Controlling.ResActualTotalDisplacement; } }
        public override double ResActualTotalRotation { get { return m_Controlling == null ? base.ResActualTotalRotation : m_Controlling.ResActualTotalRotation; } }
        public override double ResActualNRDisplacement { get { return m_Controlling == null ? base.ResActualNRDisplacement : m_Controlling.ResActualNRDisplacement; } }
        public override double ResActualNRRotation { get { return m_Controlling == null ? base.ResActualNRRotation : m_Controlling.ResActualNRRotation; } }

        /// <summary>
        /// The bar diameters live in the children, so each child works out its clear spacing and
        /// the smallest one governs.
        /// </summary>
        public override void UpdateClearSpacingForUseBarCount(int minBarCount, bool FullLengthAnchorBoltIncluded, int FullLengthAnchorBolts, out string AreBoltsEnough)
        {
            AreBoltsEnough = " ";
            m_spacing = double.PositiveInfinity;
            foreach (T algorithm in m_Algorithms)
            {
                algorithm.UpdateClearSpacingForUseBarCount(minBarCount, FullLengthAnchorBoltIncluded, FullLengthAnchorBolts, out AreBoltsEnough);
                m_spacing = Math.Min(m_spacing, algorithm.ResSpacing);
            }
        }

        /// <summary>
        /// Areas and bar counts take the maximum of all children. Spacings and concrete shear
        /// strengths take the minimum.
        /// </summary>
        public double ResAreaCompression { get { return m_Algorithms.Max(a => a.ResAreaCompression); } }
        public double ResAreaUplift { get { return m_Algorithms.Max(a => a.ResAreaUplift); } }
        public int ResNoBarsCompression { get { return m_Algorithms.Max(a => a.ResNoBarsCompression); } }
        public int ResNoBarsUplift { get { return m_Algorithms.Max(a => a.ResNoBarsUplift); } }
        public double ResSpacingCompression { get { return m_Algorithms.Min(a => a.ResSpacingCompression); } }
        public double ResSpacingUplift { get { return m_Algorithms.Min(a => a.ResSpacingUplift); } }
        public double ConcreteShearStrengthCompression { get { return m_Algorithms.Min(a => a.ConcreteShearStrengthCompression); } }
        public double ConcreteShearStrengthUplift { get { return m_Algorithms.Min(a => a.ConcreteShearStrengthUplift); } }
        public List<double> RequiredSteelStrengthsCompression { get { return CUtil.ListMerge(Math.Max, m_Algorithms.Select(a => a.RequiredSteelStrengthsCompression).ToArray()); } }
        public List<double> RequiredSteelStrengthsUplift { get { return CUtil.ListMerge(Math.Max, m_Algorithms.Select(a => a.RequiredSteelStrengthsUplift).ToArray()); } }
        public List<double> TieBarSpacingCompression { get { return CUtil.ListMerge(Math.Min, m_Algorithms.Select(a => a.TieBarSpacingCompression).ToArray()); } }
        public List<double> TieBarSpacingUplift { get { return CUtil.ListMerge(Math.Min, m_Algorithms.Select(a => a.TieBarSpacingUplift).ToArray()); } }
        public List<int> ResNoBarsListCompression { get { return CUtil.ListMerge(Math.Max, m_Algorithms.Select(a => a.ResNoBarsListCompression).ToArray()); } }
        public List<int> ResNoBarsListUplift { get { return CUtil.ListMerge(Math.Max, m_Algorithms.Select(a => a.ResNoBarsListUplift).ToArray()); } }
    }
}
