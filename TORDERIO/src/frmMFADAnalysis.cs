using System;
using System.Drawing;
using System.Windows.Forms;
using TORDERIO.Validation;

namespace TORDERIO
{
    /// <summary>
    /// MFAD analysis: every load case of the active load is run and the one with the greatest
    /// load ratio controls; its applied loads, capacities and displacements are shown.
    /// </summary>
    public partial class frmMFADAnalysis : frmAnalysis
    {
        private const string ValidationGroupActiveLoadData = "03_01_LoadValidateData";

        public frmMFADAnalysis()
        {
            InitializeComponent();
            TORDERIOAlgorithm = new CMFADAlgorithms();
            // Bound to no input field: checks the active load as a whole before a run.
            validationList.Add(new ValidationMethodInfo((Control)null, new ValidationHandler(ValidateActiveLoadData)));
        }

        protected override void LoadLoad(int LoadLayer)
        {
            if (m_ActiveLoad == null || LoadLayer < 0 || m_ActiveLoad[LoadLayer] == null)
                return;

            // Load records hold English units (kips, kip-ft), which is what the algorithm takes.
            CLoadLayer layer = m_ActiveLoad[LoadLayer];
            TORDERIOAlgorithm.EqShearLoad = layer.ShearLoad;
            TORDERIOAlgorithm.EqMoment = layer.Moment;
            TORDERIOAlgorithm.EqAxialLoad = layer.AxialLoad;
            TORDERIOAlgorithm.ControllingLoadIndex = LoadLayer;
        }

        /// <summary>
        /// Every load case of the active load is run.
        /// </summary>
        protected override int NumberOfLoadsToRun
        {
            get { return m_ActiveLoad == null ? 0 : m_ActiveLoad.LayerCount; }
        }

        protected override void UpdateControls()
        {
            base.UpdateControls();

            if (m_ActiveLoad == null || m_ControllingLoadIndex < 0 || m_ActiveLoad[m_ControllingLoadIndex] == null)
                return;

            // The algorithm holds the controlling load after a run, so the applied moment at the
            // groundline includes the shear over the stick-up.
            lblLoadDescription.Text = m_ActiveLoad[m_ControllingLoadIndex].Name;
            tucShearApplied.ValueEnglish = m_ActiveLoad[m_ControllingLoadIndex].ShearLoad;
            tucMomentApplied.ValueEnglish = m_ActiveLoad[m_ControllingLoadIndex].Moment + m_ActiveLoad[m_ControllingLoadIndex].ShearLoad * TORDERIOAlgorithm.EqAboveGround;
            tucAxialApplied.ValueEnglish = m_ActiveLoad[m_ControllingLoadIndex].AxialLoad;

            bool EqProcessed = TORDERIOAlgorithm.EqProcessed;
            if (EqProcessed)
            {
                tucShearNominal.ValueEnglish = TORDERIOAlgorithm.ResNominalShearLoad;
                tucShearDesign.ValueEnglish = TORDERIOAlgorithm.ResDesignShearLoad;
                tucMomentNominal.ValueEnglish = TORDERIOAlgorithm.ResNominalMoment;
                tucMomentDesign.ValueEnglish = TORDERIOAlgorithm.ResDesignMoment;
                tucTotalDeflection.ValueEnglish = TORDERIOAlgorithm.ResActualTotalDisplacement;
                tucTotalRotation.ValueEnglish = TORDERIOAlgorithm.ResActualTotalRotation;
                tucNRDeflection.ValueEnglish = TORDERIOAlgorithm.ResActualNRDisplacement;
                tucNRRotation.ValueEnglish = TORDERIOAlgorithm.ResActualNRRotation;
                txtLoadRatio.Text = TORDERIOAlgorithm.LoadRatio.ToString("0.##");
            }

            SetExceedState(EqProcessed, tucShearApplied, tucShearNominal, tucShearDesign, lblShear, picShear);
            SetExceedState(EqProcessed, tucMomentApplied, tucMomentNominal, tucMomentDesign, lblMoment, picMoment);
        }

        /// <summary>
        /// Colours a row and shows the check or cross icon; before a run the icon is cleared.
        /// Magnitudes are compared, and equal magnitudes pass.
        /// </summary>
        private void SetExceedState(bool processed, TextBoxUnitConverter applied, TextBoxUnitConverter nominal, TextBoxUnitConverter design, Label label, PictureBox picture)
        {
            bool exceeds = processed && Math.Abs(applied.ValueEnglish) > Math.Abs(design.ValueEnglish);
            Color color = exceeds ? m_ValueExceedsMaximumColor : SystemColors.ControlText;

            label.ForeColor = color;
            applied.ForeColor = color;
            nominal.ForeColor = color;
            design.ForeColor = color;
            picture.Image = !processed ? null : exceeds ? m_IconX : m_IconCheck;
        }

        protected override void SaveOutputData()
        {
            // The base form sets m_ControllingLoadIndex to the load just processed before calling
            // this, so the name and layer ID belong to the load whose results are stored.
            m_ActiveOutputData.Name = m_ActiveLoad[m_ControllingLoadIndex].Name;
            m_ActiveOutputData.ControllingLoadLayerID = m_ActiveLoad[m_ControllingLoadIndex].LoadLayerID;
            m_ActiveOutputData.CaseID = m_ActiveCase.CaseID;
            m_ActiveOutputData.DateRun = DateTime.Now;
            m_ActiveOutputData.NominalVertical = TORDERIOAlgorithm.ResNominalVertical;
            m_ActiveOutputData.NominalShear = TORDERIOAlgorithm.ResNominalShearLoad;
            m_ActiveOutputData.NominalMoment = TORDERIOAlgorithm.ResNominalMoment;
            m_ActiveOutputData.DesignVertical = TORDERIOAlgorithm.ResDesignlVertical;
            m_ActiveOutputData.DesignMoment = TORDERIOAlgorithm.ResDesignMoment;
            m_ActiveOutputData.DesignShear = TORDERIOAlgorithm.ResDesignShearLoad;
            m_ActiveOutputData.ActualDisplacement = TORDERIOAlgorithm.DisplacementAtGroundline;
            m_ActiveOutputData.ActualRotation = TORDERIOAlgorithm.ResActualTotalRotation;
            m_ActiveOutputData.ActualNRDisplacement = TORDERIOAlgorithm.ResActualNRDisplacement;
            m_ActiveOutputData.ActualNRRotation = TORDERIOAlgorithm.ResActualNRRotation;
        }

        protected override void CheckLoadExceedsDesign()
        {
            summaryMessages.Clear();
            detailedMessages.Clear();

            // Compares the values UpdateControls wrote, so it must run after it.
            bool flag = false;
            if (Math.Abs(tucShearApplied.ValueEnglish) > Math.Abs(tucShearDesign.ValueEnglish))
            {
                detailedMessages.Add("Shear Applied Load Exceeds Design Capacity");
                flag = true;
            }

            if (Math.Abs(tucMomentApplied.ValueEnglish) > Math.Abs(tucMomentDesign.ValueEnglish))
            {
                detailedMessages.Add("Moment Applied Load Exceeds Design Capacity");
                flag = true;
            }

            if (flag)
            {
                summaryMessages.Add("Applied Load exceeds design.");
            }

            if (TORDERIOAlgorithm.MaximumShearDepth <= 0)
            {
                summaryMessages.Add("Depth to maximum shear occurs in Stick Up, verify geotechnical and Load input");
                detailedMessages.Add("Depth to maximum shear occurs in Stick Up, verify geotechnical and Load input");
            }

            txtMessage.Text = string.Join(Environment.NewLine, summaryMessages);
        }

        protected virtual void ValidateActiveLoadData(object sender, EventArgs e, ValidationMethodInfo info)
        {
            // A missing active load is reported by the base form's own check.
            if (m_ActiveLoad != null && m_ActiveLoad.LayerCount == 0)
            {
                validationDisplay.AddMessage(new ValidationMessage(
                    ValidationGroupActiveLoadData,
                    "NoLoadCases",
                    ValidationSeverity.Blocker,
                    "The active load has no load cases.  ",
                    new ClickableString(
                        (s, a) => { OpenLibraryClicked(m_ActiveLoad); },
                        "Close analysis and open the load.")));
            }
            else
                validationDisplay.RemoveMessage(ValidationGroupActiveLoadData);
        }
    }
}
