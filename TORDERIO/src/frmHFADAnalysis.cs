/*
 * Hosts an HFAD analysis view built on the frmAnalysis base form. Its fields hold the designer
 * controls: unit-converting text boxes for applied, applied-shaft, nominal and design values;
 * plain ratio text boxes; and picture boxes. The names of these controls cover maximum and
 * associated axial, shear and moment values, each under uplift and compression. The constructor
 * first builds those controls, then creates one CMultiAlgorithms<CHFADAlgorithms> instance that
 * this form and its base class share. Last, it adds an active-load-data check to the base form's
 * validation list.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace TORDERIO
{
    public partial class frmHFADAnalysis : frmAnalysis
    {
        /// <summary>
        /// Typed view of the algorithm used by this form; it is the same object the base class
        /// holds as TORDERIOAlgorithm.
        /// </summary>
        protected CMultiAlgorithms<CHFADAlgorithms> HFADAlgorithm;
        /// <summary>
        /// Constant validation group key for the active load data check, kept as a fixed string so
        /// it is spelled the same wherever it is used.
        /// </summary>
        private const string ValidationGroupActiveLoadData = "03_01_LoadValidateData";
        /// <summary>
        /// Designer component container; InitializeComponent is where designer code usually fills
        /// it.
        /// </summary>
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label2;
        private Label lblMaxAxialUplift;
        private Label label3;
        private Label lblMaxAxialCompression;
        private Label lblMaxShearUplift;
        private Label lblMaxShearCompression;
        private Label label6;
        /// <summary>
        /// The unit-converter fields follow one naming scheme: Max or Asso, then Axial, Shear or
        /// Moment, then Uplift or Compression, then Applied, Nominal, Design or AppliedShaft. So
        /// every quantity named here has one field per value kind.
        /// </summary>
        private TextBoxUnitConverter tucMaxAxialUpliftDesign;
        private TextBoxUnitConverter tucAssoShearUpliftDesign;
        private TextBoxUnitConverter tucMaxAxialCompressionDesign;
        private TextBoxUnitConverter tucAssoShearCompressionDesign;
        private TextBoxUnitConverter tucAssoShearCompressionNominal;
        private TextBoxUnitConverter tucMaxAxialCompressionNominal;
        private TextBoxUnitConverter tucAssoShearUpliftNominal;
        private TextBoxUnitConverter tucMaxAxialUpliftNominal;
        private Label label5;
        private Label label4;
        private TextBoxUnitConverter tucMaxAxialUpliftApplied;
        private Label lblUpliftMaxAxial;
        private TextBoxUnitConverter tucAssoShearUpliftApplied;
        private Label lblUpliftAssoShear;
        private TextBoxUnitConverter tucMaxAxialCompressionApplied;
        private Label lblCompressionMaxAxial;
        private TextBoxUnitConverter tucAssoShearCompressionApplied;
        private Label lblCompressionAssoShear;
        private TextBoxUnitConverter tucMaxShearUpliftDesign;
        private TextBoxUnitConverter tucMaxShearUpliftNominal;
        private Label lblUpliftMaxShear;
        private TextBoxUnitConverter tucMaxShearUpliftApplied;
        private Label lblUpliftAxialDescription;
        private Label lblCompressionAxialDescription;
        private Label lblUpliftShearDescription;
        private Label lblCompressionShearDescription;
        private Label lblUpliftAssoAxial;
        private TextBoxUnitConverter tucAssoAxialUpliftApplied;
        private TextBoxUnitConverter tucAssoAxialUpliftNominal;
        private TextBoxUnitConverter tucAssoAxialUpliftDesign;
        private TextBoxUnitConverter tucMaxShearCompressionDesign;
        private TextBoxUnitConverter tucMaxShearCompressionNominal;
        private TextBoxUnitConverter tucMaxShearCompressionApplied;
        private Label lblCompressionMaxShear;
        private Label lblCompressionAssoAxial;
        private TextBoxUnitConverter tucAssoAxialCompressionApplied;
        private TextBoxUnitConverter tucAssoAxialCompressionNominal;
        private TextBoxUnitConverter tucAssoAxialCompressionDesign;
        private Label lblStrengthFactor;
        private Label lblCompressionMaxMoment;
        private Label lblUpliftMaxMoment;
        private Label lblCompressionAssoMoment;
        private Label lblUpliftAssoMoment;
        private TextBoxUnitConverter tucMaxMomentCompressionApplied;
        private TextBoxUnitConverter tucMaxMomentUpliftDesign;
        private TextBoxUnitConverter tucMaxMomentUpliftNominal;
        private TextBoxUnitConverter tucMaxMomentUpliftApplied;
        private TextBoxUnitConverter tucAssoMomentCompressionDesign;
        private TextBoxUnitConverter tucAssoMomentCompressionNominal;
        private TextBoxUnitConverter tucAssoMomentUpliftDesign;
        private TextBoxUnitConverter tucAssoMomentUpliftNominal;
        private TextBoxUnitConverter tucMaxMomentCompressionDesign;
        private TextBoxUnitConverter tucAssoMomentCompressionApplied;
        private TextBoxUnitConverter tucAssoMomentUpliftApplied;
        private TextBoxUnitConverter tucMaxMomentCompressionNominal;
        private Label label7;
        /// <summary>
        /// Twelve ratio boxes, one for each Max/Asso, Axial/Shear/Moment and Uplift/Compression
        /// combination. They are plain TextBox controls, not unit converters, so they have no unit.
        /// </summary>
        private TextBox txtMaxMomentCompressionRatio;
        private TextBox txtMaxShearCompressionRatio;
        private TextBox txtAssoAxialCompressionRatio;
        private TextBox txtMaxMomentUpliftRatio;
        private TextBox txtMaxShearUpliftRatio;
        private TextBox txtAssoAxialUpliftRatio;
        private TextBox txtAssoMomentCompressionRatio;
        private TextBox txtAssoShearCompressionRatio;
        private TextBox txtMaxAxialCompressionRatio;
        private TextBox txtAssoMomentUpliftRatio;
        private TextBox txtAssoShearUpliftRatio;
        private TextBox txtMaxAxialUpliftRatio;
        /// <summary>
        /// Twelve picture boxes, one for each of the same twelve combinations the ratio boxes use.
        /// </summary>
        private PictureBox picUpliftMaxAxial;
        private PictureBox picUpliftAssoShear;
        private PictureBox picUpliftAssoMoment;
        private PictureBox picCompressionMaxAxial;
        private PictureBox picCompressionAssoShear;
        private PictureBox picCompressionAssoMoment;
        private PictureBox picUpliftAssoAxial;
        private PictureBox picUpliftMaxShear;
        private PictureBox picUpliftMaxMoment;
        private PictureBox picCompressionAssoAxial;
        private PictureBox picCompressionMaxShear;
        private PictureBox picCompressionMaxMoment;
        private Label label8;
        /// <summary>
        /// Twelve AppliedShaft converters, one for each combination, next to the Applied converters
        /// of the same name.
        /// </summary>
        private TextBoxUnitConverter tucMaxMomentCompressionAppliedShaft;
        private TextBoxUnitConverter tucMaxShearCompressionAppliedShaft;
        private TextBoxUnitConverter tucAssoAxialCompressionAppliedShaft;
        private TextBoxUnitConverter tucMaxMomentUpliftAppliedShaft;
        private TextBoxUnitConverter tucMaxShearUpliftAppliedShaft;
        private TextBoxUnitConverter tucAssoAxialUpliftAppliedShaft;
        private TextBoxUnitConverter tucAssoMomentCompressionAppliedShaft;
        private TextBoxUnitConverter tucAssoShearCompressionAppliedShaft;
        private TextBoxUnitConverter tucMaxAxialCompressionAppliedShaft;
        private TextBoxUnitConverter tucAssoMomentUpliftAppliedShaft;
        private TextBoxUnitConverter tucAssoShearUpliftAppliedShaft;
        private TextBoxUnitConverter tucMaxAxialUpliftAppliedShaft;

        /// <summary>
        /// Order matters here: the controls are built first, then the shared algorithm is set, and
        /// the validation entry is registered last.
        /// </summary>
        public frmHFADAnalysis()
        {
            // Creates the designer controls declared above; until this call runs, those fields are
            // null.
            InitializeComponent();

            // The same instance is stored in the base field TORDERIOAlgorithm and in the typed
            // HFADAlgorithm field, so the base form and this form work on one shared algorithm
            // object; assigning them separately would let them drift apart.
            TORDERIOAlgorithm = HFADAlgorithm = new CMultiAlgorithms<CHFADAlgorithms>(2);
            // Adds ValidateActiveLoadData to the base form's validationList. The entry's control
            // is null, so it is not tied to any one input control. It is added after the shared
            // algorithm is assigned in the constructor.
            validationList.Add(new ValidationMethodInfo((Control)null, new ValidationHandler(ValidateActiveLoadData)));
        }
    }
}
