/*
 * Shows a TFAD capacity check for four load layers: maximum axial uplift, maximum axial
 * compression, maximum shear with uplift and maximum shear with compression. For each layer the
 * grid shows the applied axial and shear loads from the active load next to the nominal and design
 * capacities the TFAD algorithm produces. LoadLoad copies all four layers into the algorithm, tags
 * them with controlling-load indices and sets chart styles for them. Once the algorithm reports
 * EqProcessed, UpdateControls fills in the capacities and uses the eight Exceeds properties to
 * color each row and pick its icon. CheckLoadExceedsDesign reads the displayed values back to
 * build warning messages, and SaveOutputData records the results under the controlling layer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace TORDERIO
{
    public partial class frmTFADAnalysis : frmAnalysis
    {
        public frmTFADAnalysis()
        {
            // Builds the grid. Every applied, nominal and design box starts at NaN, so a box shows
            // no number until UpdateControls assigns one.
            InitializeComponent();
            // The algorithm must be the TFAD type. Every property and override in this form casts
            // TORDERIOAlgorithm to CTFADAlgorithms.
            TORDERIOAlgorithm = new CTFADAlgorithms();
        }

        /// <summary>
        /// Adds nothing to the base behavior. It only passes the base result through.
        /// </summary>
        protected override bool LoadEquation()
        {
            return base.LoadEquation();
        }

        /// <summary>
        /// Refreshes the grid in three passes. Applied loads are shown whenever a load is active,
        /// capacities are shown only once the equation is processed, and colors and icons are set
        /// on every call.
        /// </summary>
        protected override void UpdateControls()
        {
            base.UpdateControls();

            // With no active load the grid keeps its previous contents. This return must stay
            // ahead of the m_ActiveLoad lookups below, which would otherwise index a null load.
            if (m_ActiveLoad == null)
                return;

            // Update controls on the form
            lblUpliftAxialDescription.Text = m_ActiveLoad[CLoad.TFADLayers.MaxAxialUplift].Name;
            // Applied loads are written through ValueEnglish, the value whose designer unit label
            // is kips. The loads from m_ActiveLoad are assigned there without any conversion.
            tucMaxAxialUpliftApplied.ValueEnglish = m_ActiveLoad[CLoad.TFADLayers.MaxAxialUplift].AxialLoad;
            tucAssoShearUpliftApplied.ValueEnglish = m_ActiveLoad[CLoad.TFADLayers.MaxAxialUplift].ShearLoad;

            // The compression layer fills the middle two rows, with the same axial-then-shear
            // order as the uplift layer above.
            lblCompressionAxialDescription.Text = m_ActiveLoad[CLoad.TFADLayers.MaxAxialCompression].Name;
            tucMaxAxialCompressionApplied.ValueEnglish = m_ActiveLoad[CLoad.TFADLayers.MaxAxialCompression].AxialLoad;
            tucAssoShearCompressionApplied.ValueEnglish = m_ActiveLoad[CLoad.TFADLayers.MaxAxialCompression].ShearLoad;

            lblUpliftShearDescription.Text = m_ActiveLoad[CLoad.TFADLayers.MaxShearUplift].Name;
            // For the two max-shear layers the shear load goes into the first box of the pair and
            // the axial load into the second. This is the reverse of the two max-axial layers
            // above, and it matches the designer rows (MaxShear at row 7, AssoAxial at row 6).
            tucMaxShearUpliftApplied.ValueEnglish = m_ActiveLoad[CLoad.TFADLayers.MaxShearUplift].ShearLoad;
            tucAssoAxialUpliftApplied.ValueEnglish = m_ActiveLoad[CLoad.TFADLayers.MaxShearUplift].AxialLoad;

            lblCompressionShearDescription.Text = m_ActiveLoad[CLoad.TFADLayers.MaxShearCompression].Name;
            tucMaxShearCompressionApplied.ValueEnglish = m_ActiveLoad[CLoad.TFADLayers.MaxShearCompression].ShearLoad;
            tucAssoAxialCompressionApplied.ValueEnglish = m_ActiveLoad[CLoad.TFADLayers.MaxShearCompression].AxialLoad;

            // Casts the algorithm once for the capacity reads below. The cast is the same one the
            // TFADAlgorithm property performs.
            CTFADAlgorithms TFADAlgorithm = (CTFADAlgorithms)TORDERIOAlgorithm;
            // Read once so that the same flag controls both the capacity block and the icon
            // clearing at the end. If EqProcessed is false, the nominal and design boxes keep
            // their previous values, which are NaN before the first run.
            bool EqProcessed = TORDERIOAlgorithm.EqProcessed;

            //update Design and Nominal capacity values
            if (EqProcessed)
            {
                // Each layer gets four capacities: nominal and design for axial, and nominal and
                // design for shear. The "ForAxial" results go to the two max-axial layers and the
                // "ForShear" results go to the two max-shear layers.
                tucMaxAxialUpliftNominal.ValueEnglish = TFADAlgorithm.NominalAxialUpliftForAxial;
                tucMaxAxialUpliftDesign.ValueEnglish = TFADAlgorithm.DesignAxialUpliftForAxial;
                tucAssoShearUpliftNominal.ValueEnglish = TFADAlgorithm.NominalShearUpliftForAxial;
                tucAssoShearUpliftDesign.ValueEnglish = TFADAlgorithm.DesignShearUpliftForAxial;

                tucMaxAxialCompressionNominal.ValueEnglish = TFADAlgorithm.NominalAxialCompressionForAxial;
                tucMaxAxialCompressionDesign.ValueEnglish = TFADAlgorithm.DesignAxialCompressionForAxial;
                tucAssoShearCompressionNominal.ValueEnglish = TFADAlgorithm.NominalShearCompressionForAxial;
                tucAssoShearCompressionDesign.ValueEnglish = TFADAlgorithm.DesignShearCompressionForAxial;

                tucAssoAxialUpliftNominal.ValueEnglish = TFADAlgorithm.NominalAxialUpliftForShear;
                tucAssoAxialUpliftDesign.ValueEnglish = TFADAlgorithm.DesignAxialUpliftForShear;
                tucMaxShearUpliftNominal.ValueEnglish = TFADAlgorithm.NominalShearUpliftForShear;
                tucMaxShearUpliftDesign.ValueEnglish = TFADAlgorithm.DesignShearUpliftForShear;

                tucAssoAxialCompressionNominal.ValueEnglish = TFADAlgorithm.NominalAxialCompressionForShear;
                tucAssoAxialCompressionDesign.ValueEnglish = TFADAlgorithm.DesignAxialCompressionForShear;
                tucMaxShearCompressionNominal.ValueEnglish = TFADAlgorithm.NominalShearCompressionForShear;
                tucMaxShearCompressionDesign.ValueEnglish = TFADAlgorithm.DesignShearCompressionForShear;

            }
            // Update labels and Capacity Ratios
            // Update axial and crosswind uplift designs
            if (AxialUpliftForAxialExceeds)
            {
                // A failing component turns its unit label, its three value boxes and its icon red
                // or X. The else branch restores ControlText and a check mark, so the colors from
                // an earlier failing run do not linger.
                lblUpliftMaxAxial.ForeColor = frmAnalysis.m_ValueExceedsMaximumColor;
                picUpliftMaxAxial.Image = frmAnalysis.m_IconX;
                tucMaxAxialUpliftApplied.ForeColor = frmAnalysis.m_ValueExceedsMaximumColor;
                tucMaxAxialUpliftNominal.ForeColor = frmAnalysis.m_ValueExceedsMaximumColor;
                tucMaxAxialUpliftDesign.ForeColor = frmAnalysis.m_ValueExceedsMaximumColor;
            }
            else
            {
                lblUpliftMaxAxial.ForeColor = SystemColors.ControlText;
                picUpliftMaxAxial.Image = frmAnalysis.m_IconCheck;
                tucMaxAxialUpliftApplied.ForeColor = SystemColors.ControlText;
                tucMaxAxialUpliftNominal.ForeColor = SystemColors.ControlText;
                tucMaxAxialUpliftDesign.ForeColor = SystemColors.ControlText;
            }

            if (ShearUpliftForAxialExceeds)
            {
                lblUpliftAssoShear.ForeColor = frmAnalysis.m_ValueExceedsMaximumColor;
                picUpliftAssoShear.Image = frmAnalysis.m_IconX;
                tucAssoShearUpliftApplied.ForeColor = frmAnalysis.m_ValueExceedsMaximumColor;
                tucAssoShearUpliftNominal.ForeColor = frmAnalysis.m_ValueExceedsMaximumColor;
                tucAssoShearUpliftDesign.ForeColor = frmAnalysis.m_ValueExceedsMaximumColor;
            }
            else
            {
                lblUpliftAssoShear.ForeColor = SystemColors.ControlText;
                picUpliftAssoShear.Image = frmAnalysis.m_IconCheck;
                tucAssoShearUpliftApplied.ForeColor = SystemColors.ControlText;
                tucAssoShearUpliftNominal.ForeColor = SystemColors.ControlText;
                tucAssoShearUpliftDesign.ForeColor = SystemColors.ControlText;
            }

            // The row heading and the load-case description turn red when either the axial or the
            // shear component of that layer exceeds its design capacity.
            if (AxialUpliftForAxialExceeds || ShearUpliftForAxialExceeds)
            {
                lblUpliftAxialDescription.ForeColor = frmAnalysis.m_ValueExceedsMaximumColor;
                lblMaxAxialUplift.ForeColor = frmAnalysis.m_ValueExceedsMaximumColor;
            }
            else
            {
                lblUpliftAxialDescription.ForeColor = SystemColors.ControlText;
                lblMaxAxialUplift.ForeColor = SystemColors.ControlText;
            }


            // Update axial and crosswind compression designs
            if (AxialCompressionForAxialExceeds)
            {
                lblCompressionMaxAxial.ForeColor = frmAnalysis.m_ValueExceedsMaximumColor;
                picCompressionMaxAxial.Image = frmAnalysis.m_IconX;
                tucMaxAxialCompressionApplied.ForeColor = frmAnalysis.m_ValueExceedsMaximumColor;
                tucMaxAxialCompressionNominal.ForeColor = frmAnalysis.m_ValueExceedsMaximumColor;
                tucMaxAxialCompressionDesign.ForeColor = frmAnalysis.m_ValueExceedsMaximumColor;
            }
            else
            {
                lblCompressionMaxAxial.ForeColor = SystemColors.ControlText;
                picCompressionMaxAxial.Image = frmAnalysis.m_IconCheck;
                tucMaxAxialCompressionApplied.ForeColor = SystemColors.ControlText;
                tucMaxAxialCompressionNominal.ForeColor = SystemColors.ControlText;
                tucMaxAxialCompressionDesign.ForeColor = SystemColors.ControlText;
            }

            if (ShearCompressionForAxialExceeds)
            {
                lblCompressionAssoShear.ForeColor = frmAnalysis.m_ValueExceedsMaximumColor;
                picCompressionAssoShear.Image = frmAnalysis.m_IconX;
                tucAssoShearCompressionApplied.ForeColor = frmAnalysis.m_ValueExceedsMaximumColor;
                tucAssoShearCompressionNominal.ForeColor = frmAnalysis.m_ValueExceedsMaximumColor;
                tucAssoShearCompressionDesign.ForeColor = frmAnalysis.m_ValueExceedsMaximumColor;
            }
            else
            {
                lblCompressionAssoShear.ForeColor = SystemColors.ControlText;
                picCompressionAssoShear.Image = frmAnalysis.m_IconCheck;
                tucAssoShearCompressionApplied.ForeColor = SystemColors.ControlText;
                tucAssoShearCompressionNominal.ForeColor = SystemColors.ControlText;
                tucAssoShearCompressionDesign.ForeColor = SystemColors.ControlText;
            }

            // Same row-heading rule for the max-axial compression layer.
            if (AxialCompressionForAxialExceeds || ShearCompressionForAxialExceeds)
            {
                lblCompressionAxialDescription.ForeColor = frmAnalysis.m_ValueExceedsMaximumColor;
                lblMaxAxialCompression.ForeColor = frmAnalysis.m_ValueExceedsMaximumColor;
            }
            else
            {
                lblCompressionAxialDescription.ForeColor = SystemColors.ControlText;
                lblMaxAxialCompression.ForeColor = SystemColors.ControlText;
            }

            // axial and crosswind uplift designs
            if (AxialUpliftForShearExceeds)
            {
                lblUpliftAssoAxial.ForeColor = frmAnalysis.m_ValueExceedsMaximumColor;
                picUpliftAssoAxial.Image = frmAnalysis.m_IconX;
                tucAssoAxialUpliftApplied.ForeColor = frmAnalysis.m_ValueExceedsMaximumColor;
                tucAssoAxialUpliftNominal.ForeColor = frmAnalysis.m_ValueExceedsMaximumColor;
                tucAssoAxialUpliftDesign.ForeColor = frmAnalysis.m_ValueExceedsMaximumColor;
            }
            else
            {
                lblUpliftAssoAxial.ForeColor = SystemColors.ControlText;
                picUpliftAssoAxial.Image = frmAnalysis.m_IconCheck;
                tucAssoAxialUpliftApplied.ForeColor = SystemColors.ControlText;
                tucAssoAxialUpliftNominal.ForeColor = SystemColors.ControlText;
                tucAssoAxialUpliftDesign.ForeColor = SystemColors.ControlText;
            }

            if (ShearUpliftForShearExceeds)
            {
                lblUpliftMaxShear.ForeColor = frmAnalysis.m_ValueExceedsMaximumColor;
                picUpliftMaxShear.Image = frmAnalysis.m_IconX;
                tucMaxShearUpliftApplied.ForeColor = frmAnalysis.m_ValueExceedsMaximumColor;
                tucMaxShearUpliftNominal.ForeColor = frmAnalysis.m_ValueExceedsMaximumColor;
                tucMaxShearUpliftDesign.ForeColor = frmAnalysis.m_ValueExceedsMaximumColor;
            }
            else
            {
                lblUpliftMaxShear.ForeColor = SystemColors.ControlText;
                picUpliftMaxShear.Image = frmAnalysis.m_IconCheck;
                tucMaxShearUpliftApplied.ForeColor = SystemColors.ControlText;
                tucMaxShearUpliftNominal.ForeColor = SystemColors.ControlText;
                tucMaxShearUpliftDesign.ForeColor = SystemColors.ControlText;
            }

            // Same row-heading rule for the max-shear uplift layer.
            if (AxialUpliftForShearExceeds || ShearUpliftForShearExceeds)
            {
                lblUpliftShearDescription.ForeColor = frmAnalysis.m_ValueExceedsMaximumColor;
                lblMaxShearUplift.ForeColor = frmAnalysis.m_ValueExceedsMaximumColor;
            }
            else
            {
                lblUpliftShearDescription.ForeColor = SystemColors.ControlText;
                lblMaxShearUplift.ForeColor = SystemColors.ControlText;
            }

            // Update axial and crosswind compression designs

            if (AxialCompressionForShearExceeds)
            {
                lblCompressionAssoAxial.ForeColor = frmAnalysis.m_ValueExceedsMaximumColor;
                picCompressionAssoAxial.Image = frmAnalysis.m_IconX;
                tucAssoAxialCompressionApplied.ForeColor = frmAnalysis.m_ValueExceedsMaximumColor;
                tucAssoAxialCompressionNominal.ForeColor = frmAnalysis.m_ValueExceedsMaximumColor;
                tucAssoAxialCompressionDesign.ForeColor = frmAnalysis.m_ValueExceedsMaximumColor;
            }
            else
            {
                lblCompressionAssoAxial.ForeColor = SystemColors.ControlText;
                picCompressionAssoAxial.Image = frmAnalysis.m_IconCheck;
                tucAssoAxialCompressionApplied.ForeColor = SystemColors.ControlText;
                tucAssoAxialCompressionNominal.ForeColor = SystemColors.ControlText;
                tucAssoAxialCompressionDesign.ForeColor = SystemColors.ControlText;
            }

            if (ShearCompressionForShearExceeds)
            {
                lblCompressionMaxShear.ForeColor = frmAnalysis.m_ValueExceedsMaximumColor;
                picCompressionMaxShear.Image = frmAnalysis.m_IconX;
                tucMaxShearCompressionApplied.ForeColor = frmAnalysis.m_ValueExceedsMaximumColor;
                tucMaxShearCompressionNominal.ForeColor = frmAnalysis.m_ValueExceedsMaximumColor;
                tucMaxShearCompressionDesign.ForeColor = frmAnalysis.m_ValueExceedsMaximumColor;
            }
            else
            {
                lblCompressionMaxShear.ForeColor = SystemColors.ControlText;
                picCompressionMaxShear.Image = frmAnalysis.m_IconCheck;
                tucMaxShearCompressionApplied.ForeColor = SystemColors.ControlText;
                tucMaxShearCompressionNominal.ForeColor = SystemColors.ControlText;
                tucMaxShearCompressionDesign.ForeColor = SystemColors.ControlText;
            }

            // Same row-heading rule for the max-shear compression layer.
            if (AxialCompressionForShearExceeds || ShearCompressionForShearExceeds)
            {
                lblCompressionShearDescription.ForeColor = frmAnalysis.m_ValueExceedsMaximumColor;
                lblMaxShearCompression.ForeColor = frmAnalysis.m_ValueExceedsMaximumColor;
            }
            else
            {
                lblCompressionShearDescription.ForeColor = SystemColors.ControlText;
                lblMaxShearCompression.ForeColor = SystemColors.ControlText;
            }

            // When the equation has not been processed, every Exceeds property returns false, so
            // the branches above have just set check marks. Clearing all eight icons here keeps
            // the grid from showing passes for capacities that were never computed.
            if (!EqProcessed)
            {
                picUpliftMaxAxial.Image = null;
                picUpliftAssoShear.Image = null;
                picCompressionMaxAxial.Image = null;
                picCompressionAssoShear.Image = null;
                picUpliftAssoAxial.Image = null;
                picUpliftMaxShear.Image = null;
                picCompressionAssoAxial.Image = null;
                picCompressionMaxShear.Image = null;
            }

        }
        // Provide access to results using the proper type of TORDERIOAlgorithm
        public CTFADAlgorithms TFADAlgorithm
        {
            get
            {
                // This is an unchecked cast. It throws InvalidCastException if TORDERIOAlgorithm is
                // ever replaced by another algorithm type, since the constructor is the only place
                // it is set to CTFADAlgorithms.
                return (CTFADAlgorithms)TORDERIOAlgorithm;
            }
        }

        // Define results meaning and dependencies in terms of cTFADAlgorithms
        public bool AxialUpliftForAxialExceeds
        {
            get
            {
                // Before processing there are no design values to compare against, so the check
                // reports no excess. Both sides go through Math.Abs, which ignores sign. For
                // example, applied -120 against design 100 gives 120 > 100, so it exceeds. A tie
                // does not exceed, and a NaN on either side makes the comparison false.
                if (!TORDERIOAlgorithm.EqProcessed) return false;
                return Math.Abs(TFADAlgorithm.AppliedAxialUpliftForAxial) > Math.Abs(TFADAlgorithm.DesignAxialUpliftForAxial);
            }
        }
        /// <summary>
        /// Compares the shear that accompanies the maximum-axial uplift load against its design
        /// shear capacity.
        /// </summary>
        public bool ShearUpliftForAxialExceeds
        {
            get
            {
                if (!TORDERIOAlgorithm.EqProcessed) return false;
                return Math.Abs(TFADAlgorithm.AppliedShearUpliftForAxial) > Math.Abs(TFADAlgorithm.DesignShearUpliftForAxial);
            }
        }
        /// <summary>
        /// Compares the maximum-axial compression load against its design axial capacity.
        /// </summary>
        public bool AxialCompressionForAxialExceeds
        {
            get
            {
                if (!TORDERIOAlgorithm.EqProcessed) return false;
                return Math.Abs(TFADAlgorithm.AppliedAxialCompressionForAxial) > Math.Abs(TFADAlgorithm.DesignAxialCompressionForAxial);
            }
        }
        /// <summary>
        /// Compares the shear that accompanies the maximum-axial compression load against its
        /// design shear capacity.
        /// </summary>
        public bool ShearCompressionForAxialExceeds
        {
            get
            {
                if (!TORDERIOAlgorithm.EqProcessed) return false;
                return Math.Abs(TFADAlgorithm.AppliedShearCompressionForAxial) > Math.Abs(TFADAlgorithm.DesignShearCompressionForAxial);
            }
        }
        /// <summary>
        /// The "ForShear" group compares the values LoadLoad took from the MaxShearUplift and
        /// MaxShearCompression layers against the matching ForShear design results.
        /// </summary>
        public bool ShearUpliftForShearExceeds
        {
            get
            {
                if (!TORDERIOAlgorithm.EqProcessed) return false;
                return Math.Abs(TFADAlgorithm.AppliedShearUpliftForShear) > Math.Abs(TFADAlgorithm.DesignShearUpliftForShear);
            }
        }
        /// <summary>
        /// Compares the axial load that accompanies the maximum-shear uplift load against its
        /// design axial capacity.
        /// </summary>
        public bool AxialUpliftForShearExceeds
        {
            get
            {
                if (!TORDERIOAlgorithm.EqProcessed) return false;
                return Math.Abs(TFADAlgorithm.AppliedAxialUpliftForShear) > Math.Abs(TFADAlgorithm.DesignAxialUpliftForShear);
            }
        }
        /// <summary>
        /// Compares the maximum-shear compression load against its design shear capacity.
        /// </summary>
        public bool ShearCompressionForShearExceeds
        {
            get
            {
                if (!TORDERIOAlgorithm.EqProcessed) return false;
                return Math.Abs(TFADAlgorithm.AppliedShearCompressionForShear) > Math.Abs(TFADAlgorithm.DesignShearCompressionForShear);
            }
        }
        /// <summary>
        /// Compares the axial load that accompanies the maximum-shear compression load against its
        /// design axial capacity.
        /// </summary>
        public bool AxialCompressionForShearExceeds
        {
            get
            {
                if (!TORDERIOAlgorithm.EqProcessed) return false;
                return Math.Abs(TFADAlgorithm.AppliedAxialCompressionForShear) > Math.Abs(TFADAlgorithm.DesignAxialCompressionForShear);
            }
        }


        // TFAD-specific implementation of SaveOutputData
        protected override void SaveOutputData()
        {
            //TFAD- get the controling load ID from EQProc
            m_ControllingLoadIndex = (int)TORDERIOAlgorithm.ControllingLoadIndex;
            // The controlling index reported by the algorithm is used directly as a position in
            // m_ActiveLoad. The output is therefore named and tagged after whichever of the four
            // layers controlled.
            m_ActiveOutputData.Name = m_ActiveLoad[m_ControllingLoadIndex].Name;
            m_ActiveOutputData.ControllingLoadLayerID = m_ActiveLoad[m_ControllingLoadIndex].LoadLayerID;

            // Links the result to the active case.
            m_ActiveOutputData.CaseID = m_ActiveCase.CaseID;
            // Stamps the run with the local clock time.
            m_ActiveOutputData.DateRun = DateTime.Now;
            // Nominal and design results come from the shared Res* members of the algorithm, not
            // from the eight TFAD ForAxial/ForShear capacities shown in the grid.
            m_ActiveOutputData.NominalVertical = TORDERIOAlgorithm.ResNominalVertical;
            m_ActiveOutputData.NominalShear = TORDERIOAlgorithm.ResNominalShearLoad;
            m_ActiveOutputData.NominalMoment = TORDERIOAlgorithm.ResNominalMoment;
            m_ActiveOutputData.DesignVertical = TORDERIOAlgorithm.ResDesignlVertical;
            m_ActiveOutputData.DesignMoment = TORDERIOAlgorithm.ResDesignMoment;
            m_ActiveOutputData.DesignShear = TORDERIOAlgorithm.ResDesignShearLoad;
            // Displacement is taken at groundline. The total rotation and the NR displacement and
            // rotation are stored alongside it.
            m_ActiveOutputData.ActualDisplacement = TORDERIOAlgorithm.DisplacementAtGroundline;
            m_ActiveOutputData.ActualRotation = TORDERIOAlgorithm.ResActualTotalRotation;
            m_ActiveOutputData.ActualNRDisplacement = TORDERIOAlgorithm.ResActualNRDisplacement;
            m_ActiveOutputData.ActualNRRotation = TORDERIOAlgorithm.ResActualNRRotation;
        }

        // TFAD-specific implementation of LoadLoad. 
        protected override void LoadLoad(int LoadLayer)
        {
            // The local cast shadows the inherited TORDERIOAlgorithm field, so every assignment below
            // lands on the same object that the base class runs. The four controlling-load indices
            // 0 to 3 set here are the values SaveOutputData later reads back through
            // ControllingLoadIndex to pick a layer from m_ActiveLoad.
            CTFADAlgorithms TORDERIOAlgorithm = (CTFADAlgorithms)(this.TORDERIOAlgorithm);

            // The LoadLayer argument is not used. All four TFAD layers are read from m_ActiveLoad
            // on every call, so one call loads the complete set.
            TORDERIOAlgorithm.Axial.UpliftControllingLoadIndex = 0;
            TORDERIOAlgorithm.Axial.UpliftLoadName = m_ActiveLoad[CLoad.TFADLayers.MaxAxialUplift].Name;
            // The applied loads go onto the algorithm itself rather than onto Axial. The Exceeds
            // properties and the capacity comparisons read them back from there.
            TORDERIOAlgorithm.AppliedAxialUpliftForAxial = m_ActiveLoad[CLoad.TFADLayers.MaxAxialUplift].AxialLoad;
            TORDERIOAlgorithm.AppliedShearUpliftForAxial = m_ActiveLoad[CLoad.TFADLayers.MaxAxialUplift].ShearLoad;

            // The compression half of the Axial group takes its name and loads from the
            // MaxAxialCompression layer.
            TORDERIOAlgorithm.Axial.CompressionControllingLoadIndex = 1;
            TORDERIOAlgorithm.Axial.CompressionLoadName = m_ActiveLoad[CLoad.TFADLayers.MaxAxialCompression].Name;
            TORDERIOAlgorithm.AppliedAxialCompressionForAxial = m_ActiveLoad[CLoad.TFADLayers.MaxAxialCompression].AxialLoad;
            TORDERIOAlgorithm.AppliedShearCompressionForAxial = m_ActiveLoad[CLoad.TFADLayers.MaxAxialCompression].ShearLoad;

            // These chart styles give each of the four layers its own opaque color (alpha 255) and
            // point shape, so their series stay distinguishable on a Nevron chart.
            TORDERIOAlgorithm.Axial.ColorUplift = Color.FromArgb(255, 128, 128, 255);
            TORDERIOAlgorithm.Axial.ColorCompression = Color.FromArgb(255, 171, 38, 62);
            TORDERIOAlgorithm.Axial.PointShapeUplift = Nevron.Chart.PointShape.Diamond;
            TORDERIOAlgorithm.Axial.PointShapeCompression = Nevron.Chart.PointShape.Rectangle;

            // Mirrors the Axial group for the two max-shear layers, with indices 2 and 3.
            TORDERIOAlgorithm.Shear.UpliftControllingLoadIndex = 2;
            TORDERIOAlgorithm.Shear.UpliftLoadName = m_ActiveLoad[CLoad.TFADLayers.MaxShearUplift].Name;
            TORDERIOAlgorithm.AppliedAxialUpliftForShear = m_ActiveLoad[CLoad.TFADLayers.MaxShearUplift].AxialLoad;
            TORDERIOAlgorithm.AppliedShearUpliftForShear = m_ActiveLoad[CLoad.TFADLayers.MaxShearUplift].ShearLoad;

            TORDERIOAlgorithm.Shear.CompressionControllingLoadIndex = 3;
            TORDERIOAlgorithm.Shear.CompressionLoadName = m_ActiveLoad[CLoad.TFADLayers.MaxShearCompression].Name;
            TORDERIOAlgorithm.AppliedAxialCompressionForShear = m_ActiveLoad[CLoad.TFADLayers.MaxShearCompression].AxialLoad;
            TORDERIOAlgorithm.AppliedShearCompressionForShear = m_ActiveLoad[CLoad.TFADLayers.MaxShearCompression].ShearLoad;

            // Styling for the two shear series, again one color and one point shape per series.
            TORDERIOAlgorithm.Shear.ColorUplift = Color.FromArgb(255, 240, 240, 140);
            TORDERIOAlgorithm.Shear.ColorCompression = Color.FromArgb(255, 175, 250, 135);
            TORDERIOAlgorithm.Shear.PointShapeUplift = Nevron.Chart.PointShape.Triangle;
            TORDERIOAlgorithm.Shear.PointShapeCompression = Nevron.Chart.PointShape.InvertedTriangle;
        }

        // TFAD-specific implementation of CheckLoadExceedsDesign
        protected override void CheckLoadExceedsDesign()
        {
            // Shadows the inherited field so the MaximumShearDepth checks below can reach the
            // Axial and Shear members.
            CTFADAlgorithms TORDERIOAlgorithm = (CTFADAlgorithms)(this.TORDERIOAlgorithm);

            // Both lists are cleared first. Without this, messages from an earlier run would pile
            // up and reappear in txtMessage.
            this.summaryMessages.Clear();
            this.detailedMessages.Clear();

            // Set by any failing comparison below. It collapses them into one summary line.
            bool loadControllerFail = false;

            // These checks read the text boxes, not the algorithm, so they depend on
            // UpdateControls having filled the design boxes. While a design box is still NaN the
            // comparison is false and nothing is reported. The four checks cover the rows of the
            // two max-axial layers.
            if (Math.Abs(this.tucMaxAxialUpliftApplied.ValueEnglish) > Math.Abs(this.tucMaxAxialUpliftDesign.ValueEnglish))
            {
                this.detailedMessages.Add("Uplift Vertical Applied Load Exceeds Design Capacity for Maximum Axial Load");
                loadControllerFail = true;
            }

            if (Math.Abs(this.tucAssoShearUpliftApplied.ValueEnglish) > Math.Abs(this.tucAssoShearUpliftDesign.ValueEnglish))
            {
                this.detailedMessages.Add("Uplift Moment Applied Load Exceeds Design Capacity");
                loadControllerFail = true;
            }

            if (Math.Abs(this.tucMaxAxialCompressionApplied.ValueEnglish) > Math.Abs(this.tucMaxAxialCompressionDesign.ValueEnglish))
            {
                this.detailedMessages.Add("Compression Moment Applied Load Exceeds Design Capacity");
                loadControllerFail = true;
            }

            if (Math.Abs(this.tucAssoShearCompressionApplied.ValueEnglish) > Math.Abs(this.tucAssoShearCompressionDesign.ValueEnglish))
            {
                this.detailedMessages.Add("Compression Shear Applied Load Exceeds Design Capacity for Maximum Axial Load");
                loadControllerFail = true;
            }

            // Only save this as a summary message.
            if (loadControllerFail)
            {
                // A single summary line is added however many detailed failures were found. The
                // individual lines stay only in detailedMessages.
                this.summaryMessages.Add("Applied Load exceeds design.");
            }

            // A depth of zero or less in any of the four Axial/Shear uplift/compression results
            // triggers the warning once. Zero counts as inside the stick-up.
            if (TORDERIOAlgorithm.Axial.MaximumShearDepthUplift <= 0
                || TORDERIOAlgorithm.Axial.MaximumShearDepthCompression <= 0
                || TORDERIOAlgorithm.Shear.MaximumShearDepthUplift <= 0
                || TORDERIOAlgorithm.Shear.MaximumShearDepthCompression <= 0)
            {
                // This warning, unlike the capacity failures, goes into both the summary and the
                // detailed lists.
                this.summaryMessages.Add("Depth to maximum shear occurs in Stick Up, verify geotechnical and Load input");
                this.detailedMessages.Add("Depth to maximum shear occurs in Stick Up, verify geotechnical and Load input");
            }

            // Only the summary messages are shown, one per line. An empty list leaves the box
            // blank.
            txtMessage.Text = string.Join(Environment.NewLine, this.summaryMessages);
        }

        /// <summary>
        /// Reports a single load to run. This fits LoadLoad, which pulls all four TFAD layers out
        /// of the active load in one call.
        /// </summary>
        protected override int NumberOfLoadsToRun
        {
            get { return 1; }
        }
    }

}
