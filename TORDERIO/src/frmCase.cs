/*
 * Edits one design case in a dialog that is hidden and reused rather than disposed. LoadData picks
 * or builds the CCase. UpdateControls then fills the case fields and each library page from the
 * CSystemState collections, using the IDs stored in the case. The unit combo and the pole-type
 * radio buttons rebuild grids, pages and labels as they change. Library items are linked through
 * the New, Open and Get From Library buttons, which first save a new case through CheckNewCase. Ok
 * copies the case fields back, validates them and raises the static add or update event;
 * m_UpdatingForm and the case's DirtyFlag together decide what counts as an edit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.IO.IsolatedStorage;

namespace TORDERIO
{
	/// <summary>
	/// Dialog for one design case. Foundation, soil, load, performance, backfill and concrete data
	/// are linked from libraries by ID and shown read-only. Only the case name, description, lock
	/// flag, pole type and spring options are edited here.
	/// </summary>
	public class frmCase : System.Windows.Forms.Form, IFADDataSectionForms
    {
        #region FormVariables
        /// <summary>
        /// The case on screen. LoadData sets it, and the change handlers for the name, description,
        /// lock flag and springs read it without a null check, so LoadData has to run before those
        /// controls can be edited.
        /// </summary>
        CCase m_Case = null;
        /// <summary>
        /// True for a case not yet added to the project. cmdOk_Click and CheckNewCase raise the add
        /// event for it instead of the update event.
        /// </summary>
        bool m_NewCase = false;
        /// <summary>
        /// Set while controls are filled from data, so change handlers leave the dirty flag alone.
        /// </summary>
        bool m_UpdatingForm = false;
        /// <summary>
        /// Set by FinishedWithForm so frmCase_FormClosing lets the form go without prompting.
        /// </summary>
        bool m_Closing = false;
        /// <summary>
        /// These active-class fields are filled together by GetActiveClasses when LoadData edits or
        /// clones a case. For a new case only the four library fields are cleared, so the others
        /// keep whatever the reused form held before.
        /// </summary>
        CProject m_Project = null;
        CStructure m_Structure = null;
        /// <summary>
        /// The foundation last linked or opened here. ValidateData compares its embedment with
        /// m_Geotechnical, and PoleTypeRadioButtonChanged compares its pole type with the radio
        /// buttons.
        /// </summary>
        CFoundation m_Foundation = null;
        /// <summary>
        /// The geotechnical profile in use. cboUnitType_SelectedIndexChanged rebuilds the layer
        /// grid from it, so while it is null a unit switch leaves the grid unchanged.
        /// </summary>
        CGeotechnical m_Geotechnical = null;
        /// <summary>
        /// The load in use. A unit switch rebuilds the load page from its LoadID; while it is null
        /// that page is not rebuilt.
        /// </summary>
        CLoad m_Load = null;
        CPerformance m_Performance = null;
        /// <summary>
        /// Unlike the four fields above, m_Backfill and m_Concrete are not cleared by Init or by a
        /// new case in LoadData.
        /// </summary>
        CBackfill m_Backfill = null;
        CConcrete m_Concrete = null;
        COutputData m_OutputData = null;
        CReport m_Report = null;
        private IContainer components;
        private Button cmdCancel;
        private Button cmdOk;
        private GroupBox lblAnnulusThickness;
        private RadioButton rdoDirectEmbedded;
        private RadioButton rdoDrilled;
        private Label label1;
        private TextBox txtCaseName;
        private Label label2;
        private TextBox txtCaseDescription;
        /// <summary>
        /// Holds up to six pages. Init and UpdateFormForPoleType add and remove pages at run time,
        /// so a page's index shifts with the tool and pole type.
        /// </summary>
        private TabControl tabCaseDrilled;
        private TabPage tpFoundation;
        private TabPage tpGeotechnical;
        private TabPage tpLoads;
        private TabPage tpPerformance;
        private TextBox txtFoundationName;
        private Label label3;
        private Label label7;
        private Label lblStickup;
        private Label lblDiameterShaft;
        /// <summary>
        /// The TextBoxUnitConverter boxes are given English values through ValueEnglish and are
        /// switched between unit systems by UnitConverter.ConvertAllConvertableControls.
        /// </summary>
        private TextBoxUnitConverter tucDiameter;
        private TextBoxUnitConverter tucDepth;
        private TextBoxUnitConverter tucStickup;
        private Button cmdLoadFoundation;
        private Label lblDepthToGroundWater;
        private Label label8;
        private TextBoxUnitConverter tucGroundWater;
        private TextBox txtGeotechnicalName;
        private Button cmdNewGeotechnical;
        private Button cmdOpenGeotechnical;
        private Button cmdLoadGeotechnical;
        private Label label10;
        private TextBox txtLoadFilename;
        private Button cmdOpenLoad;
        private Button cmdNewLoad;
        private Button cmdLoadLoad;
        private GroupBox grpPerformanceModelOptions;
        private GroupBox grpPerformanceShearSpring;
        private RadioButton rdoSideShearOn;
        private RadioButton rdoSideShearOff;
        private GroupBox grpBaseShearSpring;
        private RadioButton rdoBaseShearOff;
        private RadioButton rdoBaseShearOn;
        private GroupBox grpBaseMomentSpring;
        private RadioButton rdoMomentOff;
        private RadioButton rdoMomentOn;
        private GroupBox grpPerformanceCriteria;
        private TextBox txtPerformanceName;
        private Label label11;
        private Label label14;
        private Label label13;
        private Label label12;
        private Label label15;
        private TextBoxUnitConverter tucTotalDeflection;
        private TextBox txtNRRotation;
        private TextBoxUnitConverter tucNRDeflection;
        private TextBox txtTotalRotation;
        private Button cmdLoadPerformance;
        private TabPage tpBackfill;
        private Label lblRotationUnits;
        private Label lblDeflectionUnits;
        private Label lblNRRotationUnits;
        private Label lblNRDeflectionUnits;
        private Label lblDepthUnits;
        private Label lblGroundUnits;
        private Label lblDiameterUnits;
        private Button cmdOpenFoundation;
        private Button cmdNewFoundation;
        private Button cmdNewPerformance;
        private Button cmdOpenPerformance;
        /// <summary>
        /// Index 0 is English and 1 is Metric, from the item order. While the form is visible, the
        /// grid builders test SelectedIndex == 0 to choose English.
        /// </summary>
        private ComboBox cboUnitType;
        private GroupBox grpUnits;
        /// <summary>
        /// Columns are filled by position: 0 is the hidden LayerDBID, 1 the layer number, 2 the
        /// layer type, then six values. UpdateGeotechnicalControls relies on this order.
        /// </summary>
        private DataGridView gridGeotechnical;
        /// <summary>
        /// Nine columns: 0 is the hidden LoadDBID, 1 LoadNo, 2 LoadName, then three MFAD values and
        /// three Comp columns that UpdateLoadControls hides under MFAD.
        /// </summary>
        private DataGridView gridLoads;
        private DataGridViewTextBoxColumn LoadDBID;
        private DataGridViewTextBoxColumn LoadNo;
        private DataGridViewTextBoxColumn LoadName;
        private DataGridViewTextBoxColumn Shear;
        private DataGridViewTextBoxColumn Moment;
        private DataGridViewTextBoxColumn AxialLoad;
        private DataGridViewTextBoxColumn CompShear;
        private DataGridViewTextBoxColumn CompMoment;
        private DataGridViewTextBoxColumn CompAxialLoad;
        private DataGridViewTextBoxColumn LayerDBID;
        private DataGridViewTextBoxColumn LayerNo;
        private DataGridViewTextBoxColumn LayerType;
        private DataGridViewTextBoxColumn Depth;
        private DataGridViewTextBoxColumn Weight;
        private DataGridViewTextBoxColumn Deformation;
        private DataGridViewTextBoxColumn FrictionAngle;
        private DataGridViewTextBoxColumn UndrainedShearStrengthOrRockCohesion;
        private DataGridViewTextBoxColumn RockShearStrength;
        private CheckBox chkLockLibraries;
        /// <summary>
        /// The grid and both tool load controls sit on top of one another in this panel. Init makes
        /// one of them visible and sizes it to fill the panel.
        /// </summary>
        private Panel pnlLoadContainer;
        /// <summary>
        /// Load views used under TFAD and HFAD in place of gridLoads. UpdateLoadControls passes
        /// them the whole CLoad, or null to clear them.
        /// </summary>
        private UCTFADLoad tfadLoadControl;
        private UCHFADLoad hfadLoadControl;
        private Label lblBackfillSoilMessage;
        private Label lblConcreteStrenghtUnits;
        private Label lblConcreteStrength;
        private Label lblShearUnits;
        private Label lblFrictionAngleUnits;
        private TextBox txtFrictionAngle;
        private Label lblUndrainedShearStrength;
        private Label lblFrictionAngle;
        private Label lblPressuremeterUnits;
        private Label lblWeightUnits;
        private Label lblAnnulusUnits;
        private Label lblDeformationModulus;
        private Label lblTotalUnitWeight;
        private Label label16;
        private GroupBox grpBackfillMaterial;
        private TextBoxUnitConverter tucConcreteStrength;
        private TextBoxUnitConverter tucShearStrength;
        private TextBoxUnitConverter tucPressuremeter;
        private TextBoxUnitConverter tucTotalUnitWeight;
        private TextBoxUnitConverter tucAnnulus;
        private TextBox txtBackfillName;
        private Label label4;
        private RadioButton rdoSoil;
        private RadioButton rdoConcrete;
        private Button cmdOpenBackfill;
        private Button cmdNewBackfill;
        private Button cmdLoadBackfill;
        private TabPage tpConcrete;
        private TextBox txtConcreteName;
        private Label label5;
        private Label lblCoverUnits;
        private Label lblSteelUnits;
        private Label lblConcreteUnits;
        private TextBoxUnitConverter tucCover;
        private TextBoxUnitConverter tucLongitudinalSteel;
        private TextBoxUnitConverter tucConcrete;
        private Label label6;
        private Label label9;
        private Label label17;
        private Label label18;
        private Label label19;
        private Label label20;
        private GroupBox groupBox2;
        private RadioButton rdoConcreteShearStressACIMethod;
        private RadioButton rdoConcreteShearStressTORDERIOMethod;
        /// <summary>
        /// Read-only text boxes that show the concrete bar sizes and bar multiple as plain text.
        /// </summary>
        private TextBox cboBarMultiple;
        private TextBox cboTie;
        private TextBox cboLong;
        private Button cmdOpenConcrete;
        private Button cmdNewConcrete;
        private Button cmdLoadConcrete;
        private GroupBox groupBox1;
        private Label lblTieSteelUnits;
        private TextBoxUnitConverter tucTieSteel;
        private Label label21;
        private Label lblNAnchorBolts;
        private Label lblAnchorBoltCircleDiameterUnits;
        private TextBoxUnitConverter tucAnchorBoltCircleDiameter;
        private Label lblCenterToCenterAnchorBoltDiameter;
        private Label lblFullLengthAnchorBolt;
        private TextBoxUnitConverter cboNAnchorBolts;
        private Label lblMinimumReinforcementRatioUnit;
        /// <summary>
        /// Shows a formula image for the two fixed ratio methods. It overlaps the custom-ratio text
        /// box, so only one of the two is visible at a time.
        /// </summary>
        private PictureBox pBoxMinimumLongitudinalRatio;
        private TextBox txtMinimumLongitudinalReinforcement;
        /// <summary>
        /// Three fixed items. The selected index is the stored method enum minus one, and index 2
        /// is the custom ratio.
        /// </summary>
        private ComboBox cBoxMinimumReinforcementRatio;
        #endregion

        /// <summary>
        /// The events are static: subscribers hear about cases from any instance of this form and
        /// stay subscribed until they remove themselves.
        /// </summary>
        public delegate void AddCaseEventHandler( CCase AddCaseEventData );
        /// <summary>
        /// Raised with m_Case by cmdOk_Click for an edited new case, and by CheckNewCase before a
        /// library item is created for a new case.
        /// </summary>
        public static event AddCaseEventHandler AddCaseEvent;
        public delegate void UpdateCaseEventHandler( CCase UpdateCaseEventData );
        /// <summary>
        /// Raised with m_Case by cmdOk_Click for an edited existing case, and by each New library
        /// button once the new item is linked.
        /// </summary>
        public static event UpdateCaseEventHandler UpdateCaseEvent;

		/// <summary>
		/// Only builds the controls. Data arrives later through Init and LoadData, and several
		/// change handlers wired during construction read m_Case, so those calls come before the
		/// user can edit.
		/// </summary>
		public frmCase()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.Icon = TORDERIO.Properties.Resources.TORDERIO_Icon;
		}

        /// <summary>
        /// Copied to a local so a handler removed between the null check and the call cannot cause
        /// a NullReferenceException.
        /// </summary>
        private void RaiseAddCaseEvent()
        {
            AddCaseEventHandler temp = AddCaseEvent;
            if( temp != null )    
                temp( m_Case );
        }
        /// <summary>
        /// Uses the same local snapshot as RaiseAddCaseEvent, but for the update event.
        /// </summary>
        private void RaiseUpdateCaseEvent()
        {
            UpdateCaseEventHandler temp = UpdateCaseEvent;
            if( temp != null )    
                temp( m_Case );
        }
		#region IFADDataSectionForms Members

		/// <summary>
		/// Sets the form up for the active tool. MFAD shows the load grid and every page. HFAD and
		/// TFAD drop the performance page and use their own load control. TFAD allows drilled
		/// shafts only. Linked library objects are cleared.
		/// </summary>
		public void Init()
		{
            // Held for the whole setup, so handlers fired by the control changes below treat them
            // as filling rather than as user edits.
            m_UpdatingForm = true;


            // The layout depends on the global active tool. Each branch leaves a different set of
            // pages and a different load view visible.
            if (CToolControl.ActiveTool == CToolControl.ToolName.MFAD)
            {
                rdoDirectEmbedded.Enabled = true;

                tfadLoadControl.Visible = false;
                hfadLoadControl.Visible = false;
                gridLoads.Visible = true;

                // The grid is moved to the panel's top-left corner and sized to the panel, which
                // replaces its design-time position and size.
                gridLoads.Location = new System.Drawing.Point(0, 0);
                gridLoads.Size = pnlLoadContainer.Size;

                // Verify all tabs exist in IU startup
                if (!tabCaseDrilled.TabPages.Contains(tpPerformance))
                {
                    // Earlier HFAD or TFAD calls remove pages, so rebuilding in designer order
                    // restores the full set and its order.
                    tabCaseDrilled.Controls.Clear();
                    tabCaseDrilled.Controls.Add(this.tpFoundation);
                    tabCaseDrilled.Controls.Add(this.tpGeotechnical);
                    tabCaseDrilled.Controls.Add(this.tpLoads);
                    tabCaseDrilled.Controls.Add(this.tpPerformance);
                    tabCaseDrilled.Controls.Add(this.tpBackfill);
                    tabCaseDrilled.Controls.Add(this.tpConcrete);
                }
            }
            else if (CToolControl.ActiveTool == CToolControl.ToolName.HFAD)
            {
                // Performance criteria are used only under MFAD.
                tabCaseDrilled.TabPages.Remove(tpPerformance);
                // HFAD keeps both pole types available, unlike TFAD below.
                rdoDirectEmbedded.Enabled = true;

                tfadLoadControl.Visible = false;
                hfadLoadControl.Visible = true;
                gridLoads.Visible = false;

                hfadLoadControl.Location = new System.Drawing.Point(0, 0);
                hfadLoadControl.Size = pnlLoadContainer.Size;
            }
            else if (CToolControl.ActiveTool == CToolControl.ToolName.TFAD)
            {
                // TFAD is forced to drilled shaft, and the direct-embedded button is disabled so
                // it cannot be chosen. While m_Case is still null, PoleTypeRadioButtonChanged
                // returns at once, so the page layout is applied directly on the next line.
                rdoDrilled.Checked = true;
                rdoDirectEmbedded.Enabled = false;
                tabCaseDrilled.TabPages.Remove(tpPerformance);
                UpdateFormForPoleType(PoleType.DrilledShaft);

                tfadLoadControl.Visible = true;
                hfadLoadControl.Visible = false;
                gridLoads.Visible = false;

                tfadLoadControl.Location = new System.Drawing.Point(0, 0);
                tfadLoadControl.Size = pnlLoadContainer.Size;
            }

            // Cleared so a reused form does not carry the previous case's foundation, soil, load
            // or performance objects forward. LoadData refills them when it edits or clones a
            // case.
            m_Foundation = null;
            m_Geotechnical = null;
            m_Load = null;
            m_Performance = null;

			m_UpdatingForm = false;
		}

        /// <summary>
        /// Edits an existing case in place, or starts a new one for null or a CStructure; it never
        /// clones.
        /// </summary>
        public void LoadData(CFADDataSection dataSection)
        {
            LoadData(dataSection, false, false);
        }

		/// <summary>
		/// A null dataSection or a CStructure starts a new case, placed under that structure if one
		/// is given. clone builds a new case from an existing one. Any other CCase is edited in
		/// place.
		/// </summary>
		public void LoadData( CFADDataSection dataSection, bool clone, bool deepClone )
		{
			if( dataSection == null || dataSection is CStructure )//new case
			{
				CStructure parentStructure = null;
				if( dataSection != null )
				{
					parentStructure = (CStructure)dataSection;
				}
				// A new case resets the active classes. Unlike the other two branches, this one
				// does not call GetActiveClasses.
				CSystemState.ResetActiveClasses();
				// The new case joins the parent structure's Cases right away; cmdCancel_Click
				// detaches it again.
				m_Case = new CCase( false );
				if( parentStructure != null )
					parentStructure.Cases.Add( m_Case );


                // When default case data has been set, it seeds the new case before the form is
                // filled.
                if (CSystemState.DefaultCaseData != null)
                    CCase.Copy(m_Case, CSystemState.DefaultCaseData);

				m_NewCase = true;

                m_Foundation = null;
                m_Geotechnical = null;
                m_Load = null;
                m_Performance = null;

                // A new case starts dirty, so GetData returns it and Ok raises the add event even
                // if the user changes nothing. Closing the form also prompts to save it.
                m_Case.DirtyFlag = true;
			}
			else if( clone )//new case with existing library data
			{
				// deepClone is passed straight to CCase.Clone. The source case itself is not
				// modified here.
				CCase c= ( (CCase)dataSection ).Clone( deepClone );
				// ActiveCaseID is pointed at the clone before the active classes are looked up.
				// The m_Case that lookup returns is then replaced by the clone itself.
				CSystemState.ActiveCaseID = c.CaseID;
				CSystemState.GetActiveClasses( out m_Project, out m_Structure, out m_Case, out m_Foundation, out m_Geotechnical, out m_Load, out m_Performance, out m_Backfill, out m_Concrete, out m_OutputData, out m_Report );
				m_Case = c;
				// The clone is treated as new, so Ok adds it rather than updating the case it came
				// from.
				m_NewCase = true;
				m_Case.DirtyFlag = true;
			}
			else//load existing case
			{
				// GetActiveClasses fills the library fields from the active selection. m_Case is
				// then set to the passed case, which need not be the active one.
				CSystemState.GetActiveClasses( out m_Project, out m_Structure, out m_Case, out m_Foundation, out m_Geotechnical, out m_Load, out m_Performance, out m_Backfill, out m_Concrete, out m_OutputData, out m_Report );
				m_Case = (CCase)dataSection;
				m_NewCase = false;
			}

			// UpdateControls can mark the case dirty even while m_UpdatingForm is set.
			// PoleTypeRadioButtonChanged sets DirtyFlag without checking it, and so does the
			// reinforcement-ratio combo handler. Saving and restoring the flag keeps merely
			// loading a case from counting as an edit.
			bool flag = m_Case.DirtyFlag;
			UpdateControls( m_Case, true );
			m_Case.DirtyFlag = flag;
		}

		public CFADDataSection GetData()
		{
			// A new case whose dirty flag is clear returns null, so the caller gets no case back.
			// Every other case is returned, changed or not.
			if( !m_Case.DirtyFlag && m_NewCase )
				return null;
            else
                return m_Case;
		}

		/// <summary>
		/// With updateWritableFields false, only the linked library data is refreshed. The name,
		/// description, lock flag and pole type on screen are left alone.
		/// </summary>
		public void UpdateControls( CFADDataSection DataSection, bool updateWritableFields )
		{
			// At design time there is no case data, so nothing is filled.
			if( this.DesignMode )
				return;

			m_UpdatingForm = true;

			// A section that is not a CCase throws InvalidCastException here.
			CCase c = (CCase)DataSection;
			if( updateWritableFields )
			{
				txtCaseName.Text = c.CaseName;
				txtCaseDescription.Text = c.Description;
				chkLockLibraries.Checked = c.LockLibraries;
			}

			// && binds tighter than ||, so under TFAD this branch runs even when
			// updateWritableFields is false. TFAD offers drilled shafts only (see Init).
			if( c.DirectEmbedded == PoleType.DrilledShaft && updateWritableFields || (CToolControl.ActiveTool == CToolControl.ToolName.TFAD))
			{
                // Backfill applies only to direct-embedded poles, and tpBackfill_Enter rejects
                // that page otherwise, so the geotechnical page is selected before the case turns
                // drilled.
                if (tabCaseDrilled.SelectedTab == tpBackfill)
                    tpGeotechnical.Select();

				// Setting Checked fires PoleTypeRadioButtonChanged only when the button was not
				// already checked.
				rdoDrilled.Checked = true;
			}
			else if( c.DirectEmbedded == PoleType.DirectEmbeddedPole && updateWritableFields )
				rdoDirectEmbedded.Checked = true;

			// Each page is refilled from its CSystemState collection by the case's stored ID. An
			// ID that is not found clears that page.
			UpdateFoundationControls( c.FoundationID );
			UpdateGeotechnicalControls( c.GeotechnicalID );
			UpdateLoadControls( c.LoadID );
			UpdatePerformanceControls( c.PerformanceID );
			UpdateBackfillControls( c.BackfillID );
            UpdateConcreteControls(c.ConcreteID);

			// Open is enabled only when a library item is linked; ID 0 means none.
			if( m_Case.FoundationID != 0 )
				cmdOpenFoundation.Enabled = true;
			else
				cmdOpenFoundation.Enabled = false;
			if( m_Case.GeotechnicalID != 0 )
				cmdOpenGeotechnical.Enabled = true;
			else
				cmdOpenGeotechnical.Enabled = false;
			if( m_Case.LoadID != 0 )
				cmdOpenLoad.Enabled = true;
			else
				cmdOpenLoad.Enabled = false;
			if( m_Case.PerformanceID != 0 )
				cmdOpenPerformance.Enabled = true;
			else
				cmdOpenPerformance.Enabled = false;
			if( m_Case.BackfillID != 0 )
				cmdOpenBackfill.Enabled = true;
			else
				cmdOpenBackfill.Enabled = false;
            if (m_Case.ConcreteID != 0)
                cmdOpenConcrete.Enabled = true;
            else
                cmdOpenConcrete.Enabled = false;

			m_UpdatingForm = false;
		}
		/// <summary>
		/// Uses the ID to look the foundation up in FoundationCollection rather than using
		/// m_Foundation, so the page shows what the library holds for that ID.
		/// </summary>
		private void UpdateFoundationControls(Int64 FoundationID)
        {
            
            // The diameter label and stick-up row follow the case's pole type, not the
            // foundation's.
            if (m_Case.DirectEmbedded == PoleType.DirectEmbeddedPole)
            {
                //Moved this here, since it is better to say it once we know we've got a direct embedded pole
                lblDiameterShaft.Text = "Outside Base Diameter of Pole:";
                lblStickup.Visible = false;
                tucStickup.Visible = false;
                lblGroundUnits.Visible = false;
            }
            else if (m_Case.DirectEmbedded == PoleType.DrilledShaft)
            {
                lblDiameterShaft.Text = "Diameter of Drilled Shaft:";
                lblStickup.Visible = true;
                tucStickup.Visible = true;
                lblGroundUnits.Visible = true;
            }


            // An ID missing from the collection, including 0 for no foundation, clears the fields.
            if (CSystemState.FoundationCollection.ContainsKey(FoundationID))
            {
                CFoundation f = CSystemState.FoundationCollection[FoundationID];
                // The clear branch below leaves this button as it was. UpdateControls sets it
                // afterwards from the case's FoundationID.
                cmdOpenFoundation.Enabled = true; 

                txtFoundationName.Text = f.FoundationName;
                
                    // Library values are stored in English units. Setting ValueEnglish lets the
                    // control show them in the current unit system.
                    tucDiameter.ValueEnglish = f.DiameterOfShaft;
                    tucStickup.ValueEnglish = f.AboveGround;
                    tucDepth.ValueEnglish = f.DepthOfEmbedment;
                    
                
            }
            else
            {
                txtFoundationName.Text = "";
                tucDiameter.Text = "";
                tucStickup.Text = "";
                tucDepth.Text = "";
            }

        }

		/// <summary>
		/// A missing ID passes null, which empties the grid and the name and ground-water fields.
		/// </summary>
		private void UpdateGeotechnicalControls( Int64 GeotechnicalID )
		{
			if( CSystemState.GeotechnicalCollection.ContainsKey( GeotechnicalID ) )
				UpdateGeotechnicalControls( CSystemState.GeotechnicalCollection[GeotechnicalID] );
			else
				UpdateGeotechnicalControls( null );
		}
		/// <summary>
		/// Relabels the headers for the unit system, resizes the columns to fill the grid, then
		/// rebuilds the rows from the profile's layers.
		/// </summary>
		private void UpdateGeotechnicalControls( CGeotechnical Geotechnical )
		{
			int layerArrayLength, i;
			// Each Rows.Add takes the array's current values, so the same array is refilled for
			// every layer.
			string[] row = new string[gridGeotechnical.Columns.Count];
			CGeotechnicalLayer Layer = new CGeotechnicalLayer( false );

			// While the form is visible, the units combo decides the display. While hidden, the
			// combo is reset to English (see frmCase_VisibleChanged), so the system-wide unit
			// setting is used instead.
			if ((this.Visible && cboUnitType.SelectedIndex == 0) || (!this.Visible && CSystemState.Units == MeasurementUnits.English))
			{
				gridGeotechnical.Columns["Depth"].HeaderText = "Depth to Bottom of Layer\n[ft]";
				gridGeotechnical.Columns["Weight"].HeaderText = "Total Unit Weight\n[pcf]";
				gridGeotechnical.Columns["Deformation"].HeaderText = "Deformation Modulus\n[ksi]";
				gridGeotechnical.Columns["FrictionAngle"].HeaderText = "Friction Angle\n[deg]";
				gridGeotechnical.Columns["UndrainedShearStrengthOrRockCohesion"].HeaderText = "Undrained Shear Strength or Rock Cohesion\n[ksf]";
				gridGeotechnical.Columns["RockShearStrength"].HeaderText = "Rock / Concrete Bond Strength\n[ksf]";
			}
			else
			{
				gridGeotechnical.Columns["Depth"].HeaderText = "Depth to Bottom of Layer\n[m]";
				gridGeotechnical.Columns["Weight"].HeaderText = "Total Unit Weight\n[kN/m^3]";
				gridGeotechnical.Columns["Deformation"].HeaderText = "Deformation Modulus\n[MPa]";
                gridGeotechnical.Columns["FrictionAngle"].HeaderText = "Friction Angle\n[deg]";
				gridGeotechnical.Columns["UndrainedShearStrengthOrRockCohesion"].HeaderText = "Undrained Shear Strength or Rock Cohesion\n[kPa]";
				gridGeotechnical.Columns["RockShearStrength"].HeaderText = "Rock / Concrete Bond Strength\n[kPa]";
			}

            int visibleColsCount = 0;
            foreach (DataGridViewColumn col in gridGeotechnical.Columns)
                if (col.Visible)
                    visibleColsCount++;

            // LayerDBID is hidden and LayerNo keeps its designer width of 75, so only the other
            // visible columns share the space. The decrement drops LayerNo from the count.
            visibleColsCount--;//since 1st column is special, ignore it

            int colWidth = 0;
            int layerNoWidth = gridGeotechnical.Columns["LayerNo"].Width;
            //width we should be using, less width of first column
            foreach (DataGridViewColumn col in gridGeotechnical.Columns)
            {
                if (col.Visible && col.Name != "LayerNo")
                {
                    // Integer division leaves a remainder. Example: grid 905 wide, row header 20,
                    // LayerNo 75, seven shared columns gives (905 - 20 - 75) / 7 = 115 each, so
                    // colWidth ends at 805.
                    col.Width = (gridGeotechnical.Width - gridGeotechnical.RowHeadersWidth - layerNoWidth) / visibleColsCount;
                    colWidth += col.Width;
                }
            }

            // The row header takes the remainder so the columns fill the grid: 905 - 805 - 75 - 2
            // = 23. The next call divides (905 - 23 - 75) by 7, which still gives 115.
            gridGeotechnical.RowHeadersWidth = gridGeotechnical.Width - colWidth - layerNoWidth - 2;

			if( Geotechnical != null )//update all the geotechnical controls
			{
				cmdOpenGeotechnical.Enabled = true;

				string currentGeotechnicalLayerID = null;
				if( gridGeotechnical.CurrentRow != null )
					currentGeotechnicalLayerID = gridGeotechnical[0, gridGeotechnical.CurrentRow.Index].Value.ToString();

				gridGeotechnical.Rows.Clear();

				txtGeotechnicalName.Text = Geotechnical.Name;
				// Ground-water depth is stored in English units, like the layer values.
				tucGroundWater.ValueEnglish = Geotechnical.DepthToWater;

				Geotechnical.sortLayersByDepthToBottom(); // sort layers from top to bottom

				// Null slots in the layer array are skipped but still advance i. A layer after an
				// empty slot therefore shows a number one higher than its position in the grid.
				layerArrayLength = Geotechnical.Layers.GetLength( 0 );

				Geotechnical.sortLayersByDepthToBottom();	//sort geo layers here in order bof sure

				//populate row
				for( i = 0; i < layerArrayLength; i++ )
				{
					Layer = Geotechnical.Layers[i];
					if( Layer != null )
					{
						// Column 0 is the hidden LayerDBID column.
						row[0] = Layer.GeotechnicalLayerID.ToString();
						// Layer numbers are positions after sorting by depth, counted from 1 at
						// the top, not stored values.
						row[1] = ( i + 1 ).ToString();
						switch( Layer.LayerType )
						{
							case LayerTypes.Soil:
								row[2] = "Soil";
								break;
							case LayerTypes.Rock:
								row[2] = "Rock";
								break;
							default:
								row[2] = "Unassigned";
								break;
						}
						// Stored layer values are English and are shown as stored. Metric values
						// are converted and rounded by "0.#", e.g. 10 ft → 3.048 m → "3". Friction
						// angle is in degrees in both systems.
						if ((this.Visible && cboUnitType.SelectedIndex == 0) || (!this.Visible && CSystemState.Units == MeasurementUnits.English))
						{
							// english
							row[3] = Layer.DepthToBottomOfLayer.ToString();
							row[4] = Layer.TotalWeight.ToString();
							row[5] = Layer.Pressure.ToString();
							row[6] = Layer.FrictionAngle.ToString();
							row[7] = Layer.ShearStrength.ToString();
							row[8] = Layer.RockShearStrength.ToString();
						}
						else
						{
							// metric
							row[3] = UnitConverter.convert(Layer.DepthToBottomOfLayer, "ft", "m").ToString("0.#");
							row[4] = UnitConverter.convert(Layer.TotalWeight, "pcf", "kN/m^3").ToString("0.#");
							row[5] = UnitConverter.convert(Layer.Pressure, "ksi", "MPa").ToString("0.#");
							row[6] = Layer.FrictionAngle.ToString();
							row[7] = UnitConverter.convert(Layer.ShearStrength, "ksf", "kPa").ToString("0.#");
							row[8] = UnitConverter.convert(Layer.RockShearStrength, "ksf", "kPa").ToString("0.#");
						}
                        gridGeotechnical.Rows.Add(row);                       
					}
				}
			}
			else//clear geo controls
			{
				gridGeotechnical.Rows.Clear();
				txtGeotechnicalName.Text = "";
				tucGroundWater.Text = "";
			}
		}

		/// <summary>
		/// Fills the Loads page for the active tool, and an ID not in LoadCollection clears it.
		/// Under MFAD it also relabels, resizes and reselects the grid rows.
		/// </summary>
		private void UpdateLoadControls( Int64 LoadID )
		{
			int layerArrayLength, i;
			// Nine entries, one per gridLoads column. The three Comp entries stay null because
			// those columns are hidden in MFAD.
			string[] row = new string[9];
			CLoadLayer Layer;
			CLoad Load = null;

            switch (CToolControl.ActiveTool)
            {
                case CToolControl.ToolName.MFAD:
                    
                    if ((this.Visible && cboUnitType.SelectedIndex == 0) || (!this.Visible && CSystemState.Units == MeasurementUnits.English))
                    {
                        gridLoads.Columns["Shear"].HeaderText = "Shear Load\n[kips]";
                        gridLoads.Columns["Moment"].HeaderText = "Moment\n[kip-ft]";
                        gridLoads.Columns["AxialLoad"].HeaderText = "Axial Load\n[kips]";
                    }
                    else
                    {
                        gridLoads.Columns["Shear"].HeaderText = "Shear Load\n[kN]";
                        gridLoads.Columns["Moment"].HeaderText = "Moment\n[kN-m]";
                        gridLoads.Columns["AxialLoad"].HeaderText = "Axial Load\n[kN]";
                    }

                    // The Comp columns must be hidden before the visible columns are counted
                    // below, or they would take a share of the width.
                    gridLoads.Columns["CompShear"].Visible = false;
                    gridLoads.Columns["CompMoment"].Visible = false;
                    gridLoads.Columns["CompAxialLoad"].Visible = false;

                    // This count includes LoadNo but not LoadDBID, which starts hidden, or the
                    // Comp columns hidden just above.
                    int visibleColsCount = 0;
                    foreach (DataGridViewColumn col in gridLoads.Columns)
                        if (col.Visible)
                            visibleColsCount++;

                    int colWidth = 0;
                    int loadNoWidth = gridLoads.Columns["LoadNo"].Width;
                    //width we should be using, less width of first column
                    foreach (DataGridViewColumn col in gridLoads.Columns)
                    {
                        if (col.Visible && col.Name != "LoadNo")
                        {
                            // LoadNo is counted in visibleColsCount but skipped here, so its share
                            // goes to LoadName, which gets two shares. Example in MFAD, where the
                            // grid takes the 905-wide panel: five visible columns give (905 - 20 -
                            // 75) / 5 = 162, LoadName gets 324, and colWidth is 810.
                            col.Width = (gridLoads.Width - gridLoads.RowHeadersWidth - loadNoWidth) / visibleColsCount;
                            if (col.Name == "LoadName")
                                col.Width = col.Width * 2;
                            colWidth += col.Width;
                        }
                    }
                       
                    // The row header takes what is left: 905 - 810 - 75 - 4 = 16.
                    gridLoads.RowHeadersWidth = gridLoads.Width - colWidth - loadNoWidth - 4;
                    
                    if (CSystemState.LoadCollection.ContainsKey(LoadID))
                    {
                        //get the right load
                        Load = CSystemState.LoadCollection[LoadID];
                        cmdOpenLoad.Enabled = true;


                        // The row count and current row before the rebuild decide which row is
                        // current after it.
                        int oldValue = gridLoads.Rows.Count;
                        int oldIndex = -1;
                        string oldLoadID = null;
                        if (gridLoads.CurrentRow != null)
                        {
                            oldIndex = gridLoads.CurrentRow.Index;
                            oldLoadID = gridLoads[0, gridLoads.CurrentRow.Index].Value.ToString();
                        }

                        gridLoads.Rows.Clear();

                        txtLoadFilename.Text = Load.Name;
                        // The length is read before the sort. The loop then reads Load[i] in
                        // load-number order.
                        layerArrayLength = Load.LayerArrayLength;

                        // Grid rows follow load number order.
                        Load.sortLayersByNumber();

                        //populate row
                        for (i = 0; i < layerArrayLength; i++)
                        {
                            // Null entries are skipped, so the grid can hold fewer rows than
                            // LayerArrayLength.
                            Layer = Load[i];
                            if (Layer != null)
                            {
                                row[0] = Layer.LoadLayerID.ToString();
                                row[1] = Layer.LoadNumber.ToString();
                                row[2] = Layer.Name;
                                if ((this.Visible && cboUnitType.SelectedIndex == 0) || (!this.Visible && CSystemState.Units == MeasurementUnits.English))
                                {
                                    // english
                                    row[3] = Layer.ShearLoad.ToString();
                                    row[4] = Layer.Moment.ToString();
                                    row[5] = Layer.AxialLoad.ToString();
                                }
                                else
                                {
                                    // metric
                                    row[3] = UnitConverter.convert(Layer.ShearLoad, "kips", "kN").ToString("0.#");
                                    row[4] = UnitConverter.convert(Layer.Moment, "kip-ft", "kN-m").ToString("0.#");
                                    row[5] = UnitConverter.convert(Layer.AxialLoad, "kips", "kN").ToString("0.#");
                                }
                                gridLoads.Rows.Add(row);
                            }
                        }

                        // Comparing the row counts before and after the rebuild tells an added
                        // load from a removed or edited one. Example: 4 rows before and 3 after,
                        // with row 3 current, fails the index test (3 < 3), so the last row, index
                        // 2, is selected.
                        int newValue = gridLoads.Rows.Count;
                        // Rows were added, so the row with the highest load number becomes
                        // current. Column 1 holds the LoadNumber as text, and Int64.Parse reads it
                        // back as a number.
                        if (oldValue < newValue && oldIndex >= 0)
                        {
                            // Tracks the largest load number seen and its row. The value -1 means
                            // no row has been found yet.
                            long maxValue = -1;
                            int maxRow = -1;
                            for (int j = 0; j < gridLoads.Rows.Count; j++)
                            {
                                long temp = Int64.Parse((string)gridLoads[1, j].Value);
                                if (temp > maxValue)
                                {
                                    maxValue = temp;
                                    maxRow = j;
                                }
                            }
                            if (maxRow >= 0)
                                gridLoads.CurrentCell = gridLoads[1, maxRow];
                        }
                        else if (oldValue > newValue)
                        {
                            // Rows were removed, so the old row position is kept if it still
                            // exists. Otherwise the last row is selected.
                            if (oldIndex < newValue && oldValue >= 0 && oldIndex >= 0 && oldIndex < gridLoads.Rows.Count)
                                gridLoads.CurrentCell = gridLoads[1, oldIndex];
                            else if (newValue > 0)
                                gridLoads.CurrentCell = gridLoads[1, gridLoads.Rows.Count - 1];
                        }
                        else if (oldLoadID != null)
                        {
                            // With the same row count, the previously current load is found again
                            // by its database ID in hidden column 0, since sorting may have moved
                            // it.
                            for (int j = 0; j < gridLoads.Rows.Count; j++)
                            {
                                if ((string)gridLoads[0, j].Value == oldLoadID)
                                {
                                    gridLoads.CurrentCell = gridLoads[1, j];
                                    break;
                                }
                            }
                        }
                    }
                    else//clear load controls
                    {
                        gridLoads.Rows.Clear();
                        txtLoadFilename.Text = "";
                    }

                    break;
                // HFAD and TFAD show the load in their own controls instead of the grid. Passing
                // null clears them.
                case CToolControl.ToolName.HFAD:

                    if (CSystemState.LoadCollection.ContainsKey(LoadID))
                    {
                        //get the right load
                        Load = CSystemState.LoadCollection[LoadID];
                        txtLoadFilename.Text = Load.Name;
                        hfadLoadControl.UpdateControls(Load, true);
                    }
                    else//clear load controls
                    {
                        txtLoadFilename.Text = "";
                        hfadLoadControl.UpdateControls(null, true);
                    }

                    break;
                case CToolControl.ToolName.TFAD:

                    if (CSystemState.LoadCollection.ContainsKey(LoadID))
                    {
                        //get the right load
                        Load = CSystemState.LoadCollection[LoadID];
                        txtLoadFilename.Text = Load.Name;
                        tfadLoadControl.UpdateControls(Load, true);
                    }
                    else//clear load controls
                    {
                        txtLoadFilename.Text = "";
                        tfadLoadControl.UpdateControls(null, true);
                    }

                    break;
                default:
                    break;
            }            
		}
		/// <summary>
		/// Sets the three spring radio pairs from the case, then fills the criteria from the
		/// library item with this ID. Both buttons of each pair are set, so neither is left stale.
		/// </summary>
		private void UpdatePerformanceControls( Int64 PerformanceID )
		{
			//update the side shear spring
			if( m_Case != null )
				if( m_Case.SideShearSpring )
				{
					rdoSideShearOn.Checked = true;
					rdoSideShearOff.Checked = false;
				}
				else
				{
					rdoSideShearOn.Checked = false;
					rdoSideShearOff.Checked = true;
				}

			//update the base shear spring
			if( m_Case != null )
				if( m_Case.BaseShearSpring )
				{
					rdoBaseShearOn.Checked = true;
					rdoBaseShearOff.Checked = false;
				}
				else
				{
					rdoBaseShearOn.Checked = false;
					rdoBaseShearOff.Checked = true;
				}

			if( m_Case != null )
				if( m_Case.BaseMomentSpring )
				{
					rdoMomentOn.Checked = true;
					rdoMomentOff.Checked = false;
				}
				else
				{
					rdoMomentOn.Checked = false;
					rdoMomentOff.Checked = true;
				}

			if( CSystemState.PerformanceCollection.ContainsKey( PerformanceID ) )
			{
				CPerformance Performance = CSystemState.PerformanceCollection[PerformanceID];
				cmdOpenPerformance.Enabled = true;
				txtPerformanceName.Text = Performance.Name;
				tucTotalDeflection.ValueEnglish = Performance.TotalDeflection;
				// Rotations are shown as plain text with no unit conversion. Deflections go
				// through the unit-aware boxes.
				txtTotalRotation.Text = Performance.TotalRotation.ToString();
				tucNRDeflection.ValueEnglish = Performance.NonrecoverableDeflection;
				txtNRRotation.Text = Performance.NonrecoverableRotation.ToString();
			}
			else//clear performance controls
			{
				txtPerformanceName.Text = "";
				tucTotalDeflection.Text = "";
				txtTotalRotation.Text = "";
				tucNRDeflection.Text = "";
				txtNRRotation.Text = "";
			}
		}

		private void UpdateBackfillControls( Int64 BackfillID )
		{
			if( CSystemState.BackfillCollection.ContainsKey( BackfillID ) )
			{
				CBackfill Backfill = CSystemState.BackfillCollection[BackfillID];

				// Soil backfill shows a friction angle. Concrete backfill shows concrete strength
				// instead and displays a friction angle of 0.
				if( Backfill.BackfillSoil )
					rdoSoil.Checked = true;
				else
					rdoConcrete.Checked = true;

				// Visibility follows the radio button just set. Both material buttons are disabled
				// in InitializeComponent, so only this method changes them.
				lblFrictionAngle.Visible = !rdoConcrete.Checked;
				txtFrictionAngle.Visible = !rdoConcrete.Checked;
				lblFrictionAngleUnits.Visible = !rdoConcrete.Checked;

				lblConcreteStrength.Visible = rdoConcrete.Checked;
				tucConcreteStrength.Visible = rdoConcrete.Checked;
				lblConcreteStrenghtUnits.Visible = rdoConcrete.Checked;

				if( rdoConcrete.Checked )
				{
					txtFrictionAngle.Text = "0";
					lblUndrainedShearStrength.Text = "Effective Shear Strength:";
					tucPressuremeter.ValueEnglish = 3000;
				}
				else
				{
					txtFrictionAngle.Text = Backfill.FrictionAngle.ToString();
					lblUndrainedShearStrength.Text = "Undrained Shear Strength:";
					tucPressuremeter.ValueEnglish = Backfill.Pressuremeter;
				}

				txtBackfillName.Text = Backfill.BackfillName;
				tucAnnulus.ValueEnglish = Backfill.AnnulusThickness;
				tucTotalUnitWeight.ValueEnglish = Backfill.TotalUnitWeight;
				tucPressuremeter.ValueEnglish = Backfill.Pressuremeter_NumericValue;
				txtFrictionAngle.Text = rdoConcrete.Checked ? "0" : Backfill.FrictionAngle.ToString();
				tucShearStrength.ValueEnglish = Backfill.ShearStrength_NumericValue;
				tucConcreteStrength.ValueEnglish = Backfill.ConcreteStrength;

				cmdOpenBackfill.Enabled = true;
			}
			else//clear backfill controls
			{
				// With no backfill linked, neither material is selected and every field is shown
				// under a combined label.
				rdoSoil.Checked = false;
				rdoConcrete.Checked = false;

				txtBackfillName.Text = "";
				tucAnnulus.Text = "";
				tucTotalUnitWeight.Text = "";
				tucPressuremeter.Text = "";
				txtFrictionAngle.Text = "";
				tucShearStrength.Text = "";

				tucConcreteStrength.Text = "";

				lblFrictionAngle.Visible = true;
				txtFrictionAngle.Visible = true;
				lblFrictionAngleUnits.Visible = true;

				lblConcreteStrength.Visible = true;
				tucConcreteStrength.Visible = true;
				lblConcreteStrenghtUnits.Visible = true;

				tucPressuremeter.Enabled = true;

				lblUndrainedShearStrength.Text = "Effective/Undrained Shear Strength:";

				cmdOpenBackfill.Enabled = false;
			}
		}

        /// <summary>
        /// Fills the Concrete page from the library item with this ID, or clears it when the ID is
        /// not in ConcreteCollection.
        /// </summary>
        private void UpdateConcreteControls(Int64 ConcreteID)
        {
            if (CSystemState.ConcreteCollection.ContainsKey(ConcreteID))
            {
                CConcrete Concrete = CSystemState.ConcreteCollection[ConcreteID];

                txtConcreteName.Text = Concrete.Name;
                tucConcrete.ValueEnglish = Concrete.ConcreteStrength;
                tucLongitudinalSteel.ValueEnglish = Concrete.LongitudinalSteelStrength;
                tucTieSteel.ValueEnglish = Concrete.TieSteelStrength;
                tucCover.ValueEnglish = Concrete.Cover;
                cboLong.Text = Concrete.LongBar.ToString();
                cboTie.Text = Concrete.TieBar.ToString();
                cboBarMultiple.Text = Concrete.BarMultiple.ToString();
                // AutoCheck is off for both shear-stress radio buttons, so setting one does not
                // clear the other. Each is therefore assigned from the stored method.
                rdoConcreteShearStressTORDERIOMethod.Checked = (Concrete.ShearStressMethod == CConcrete.ShearStress.TORDERIOMethod);
                rdoConcreteShearStressACIMethod.Checked = (Concrete.ShearStressMethod == CConcrete.ShearStress.ACI);
                // Setting SelectedIndex raises SettingUpMinimumReinforcementLongitudinalRatio,
                // which marks the case dirty. When this runs from LoadData, the flag is restored
                // afterwards.
                cBoxMinimumReinforcementRatio.SelectedIndex = (int)(Concrete.MinLongitudinalSteelRatioMethod_Enum) - 1; // -1 is here to correct indexing in MinLongitudinalSteelRatioMethod_Enum which is from 1 to avoid 0 default issues.;
                cBoxMinimumReinforcementRatio.SelectedItem = cBoxMinimumReinforcementRatio.Items[cBoxMinimumReinforcementRatio.SelectedIndex];
                // Only the custom choice shows a number. The ratio is stored as a fraction and
                // displayed in percent, e.g. 0.005 → "0.5".
                if(cBoxMinimumReinforcementRatio.SelectedIndex == 2) // 2 is the custom selection
                    txtMinimumLongitudinalReinforcement.Text = (Concrete.MinLongitudinalSteelRatioMethod * 100).ToString();
                cmdOpenConcrete.Enabled = true;
                tucAnchorBoltCircleDiameter.ValueEnglish = Concrete.AnchorBoltCircleDiameter;
                cboNAnchorBolts.Text = Concrete.NAnchorBolts.ToString();
                // Anchor-bolt count and circle diameter apply only to full-length anchor bars.
                // Otherwise a single label says the option is off.
                lblNAnchorBolts.Visible = cboNAnchorBolts.Visible = lblAnchorBoltCircleDiameterUnits.Visible = 
                    tucAnchorBoltCircleDiameter.Visible = lblCenterToCenterAnchorBoltDiameter.Visible = Concrete.FullLengthAnchorBar;
                // Exactly one of the two displays is visible: the anchor-bolt fields or the
                // disabled message.
                lblFullLengthAnchorBolt.Visible = !Concrete.FullLengthAnchorBar;

            }
            else//clear concrete controls
            {
                txtConcreteName.Text = "";
                tucConcrete.Text = "";
                tucLongitudinalSteel.Text = "";
                tucTieSteel.Text = "";
                tucCover.Text = "";
                cboLong.Text = "";
                cboTie.Text = "";
                cboBarMultiple.Text = "";
                rdoConcreteShearStressTORDERIOMethod.Checked = false;
                rdoConcreteShearStressACIMethod.Checked = false;
                // With no concrete linked, the selection falls back to the first method, index 0.
                cBoxMinimumReinforcementRatio.SelectedIndex = 0;
                cBoxMinimumReinforcementRatio.SelectedItem = cBoxMinimumReinforcementRatio.Items[0];
                
                cmdOpenConcrete.Enabled = false;
            }
        }

		/// <summary>
		/// Copies back only the case-level fields. Library data is linked by ID when it is picked
		/// and is written to the database at that point.
		/// </summary>
		public void UnloadControls( CFADDataSection DataSection )
		{
			// A section that is not a CCase throws InvalidCastException here.
			CCase c = (CCase)DataSection;
			c.CaseName = txtCaseName.Text;
			c.Description = txtCaseDescription.Text;
			c.LockLibraries = chkLockLibraries.Checked;
			// If neither radio button is checked, the stored pole type is left as it was.
			if( rdoDirectEmbedded.Checked )
				c.DirectEmbedded = PoleType.DirectEmbeddedPole;
			else if( rdoDrilled.Checked )
				c.DirectEmbedded = PoleType.DrilledShaft;
			// Each spring is stored from its On button; the Off buttons only keep each pair
			// exclusive.
			c.SideShearSpring = rdoSideShearOn.Checked;
			c.BaseShearSpring = rdoBaseShearOn.Checked;
			c.BaseMomentSpring = rdoMomentOn.Checked;

			UnloadFoundationControls( m_Foundation );
			UnloadGeotechnicalControls( m_Geotechnical );
			UnloadLoadControls( m_Load );
			UnloadPerformanceControls( m_Performance );
		}
		private void UnloadFoundationControls( CFoundation Foundation )
		{
		}
		private void UnloadGeotechnicalControls( CGeotechnical Geotechnical )
		{
		}
		private void UnloadLoadControls( CLoad Load )
		{
		}
		private void UnloadPerformanceControls( CPerformance Performance )
		{
		}

		/// <summary>
		/// The name and description checks all run, so every problem is reported in one pass. The
		/// section checks and the embedment check run only while everything before them passed.
		/// </summary>
		public bool ValidateData( CFADDataSection DataSection )
		{
			// Every failing check shows its own message box before the method returns.
			bool BValid;
			CCase c = (CCase)DataSection;

			BValid = true;
			// The empty-name and placeholder-name checks are exclusive. The alphanumeric check
			// below runs whichever of them failed.
			if( c.CaseName == "" )
			{
				MessageBox.Show( CSystemState.getLastOpenTopMostForm(), "Please enter a Case name", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop );
				BValid = false;
			}
            else if (c.CaseName == "Unnamed")
            {
                MessageBox.Show(CSystemState.getLastOpenTopMostForm(), "Please enter a new case name.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                BValid = false;
            }
            if (!CSystemState.IsAlphanumeric(c.CaseName))
            {
                MessageBox.Show(CSystemState.getLastOpenTopMostForm(), "Case name contains illegal non-alphanumeric characters.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                BValid = false;
            }
            // HasCaseWithName checks the parent structure. IsNameUsed checks every case, but only
            // for a new case.
            if ((m_Structure != null && m_Structure.HasCaseWithName(c)) || IsNameUsed(c.CaseName))
			{
				MessageBox.Show( CSystemState.getLastOpenTopMostForm(), "Case name is already used. Please select another.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop );
				BValid = false;
			}
			if( c.Description == "" )
			{
				MessageBox.Show( CSystemState.getLastOpenTopMostForm(), "Please enter a Case description.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop );
				BValid = false;
			}
            if (!CSystemState.IsAlphanumeric(c.Description))
            {
                MessageBox.Show(CSystemState.getLastOpenTopMostForm(), "Case description contains illegal non-alphanumeric characters.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                BValid = false;
            }
			if( BValid )
				BValid = ValidateFoundation( m_Foundation );
			if( BValid )
				BValid = ValidateGeotechnical( m_Geotechnical );
			if( BValid )
				BValid = ValidateLoad( m_Load );
			if( BValid )
				BValid = ValidatePerformance( m_Performance );

            // The embedment must end within the soil profile. Example: layers down to 30 ft with
            // an embedment of 32 ft fail, and the message quotes 30 ft in the units picked on the
            // form.
            if (BValid && m_Foundation != null && m_Geotechnical != null)
            {
                if (m_Foundation.DepthOfEmbedment > m_Geotechnical.getDepthToBottomOfBottomLayer())
                {
                    System.Text.StringBuilder errorString = new System.Text.StringBuilder("The depth of embedment goes below geotechnical data.");
                    errorString.Append("\nThe depth should be no greater than ");
                    // The last argument selects English output when the combo shows English.
                    errorString.Append(UnitConverter.conversionToLongString(m_Geotechnical.getDepthToBottomOfBottomLayer(), "ft", "m", cboUnitType.SelectedIndex==0));
                    MessageBox.Show(CSystemState.getLastOpenTopMostForm(), errorString.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    BValid = false;
                }
            }

			return BValid;
		}
		private bool ValidateFoundation( CFoundation Foundation )
		{
			bool BValid = true;
			return BValid;
		}
		private bool ValidateGeotechnical( CGeotechnical Geotechnical )
		{
			bool BValid = true;
			return BValid;
		}
		private bool ValidateLoad( CLoad Load )
		{
			bool BValid = true;
			return BValid;
		}
		private bool ValidatePerformance( CPerformance Performance )
		{
            bool BValid = true;
            return BValid;
		}

		/// <summary>
		/// Hides rather than disposes, so the form can be shown again. m_Closing stays set until
		/// the next show and lets frmCase_FormClosing through without prompting.
		/// </summary>
		public void FinishedWithForm()
		{
			m_Closing = true;
			CSystemState.UpdateStatusBar();
			this.Hide();
		}

		#endregion

		/// <summary>
		/// Compares names with case-sensitive string equality across the whole CaseCollection, not
		/// only the parent structure.
		/// </summary>
		private bool IsNameUsed( string Name )
		{
			bool flag = false;
			// Only new cases are checked, since an existing case would match its own stored name.
			if( m_NewCase )
			{
				foreach (KeyValuePair<Int64, CCase> pair in CSystemState.CaseCollection)
				{
					if (Name == pair.Value.CaseName)
					{
						flag = true;
						break;
					}
				}
			}
			return flag;
		}
		/// <summary>
		/// A new case must be saved before a library item is created from this form. An edited new
		/// case is validated and added; an untouched one is refused with a message. Returns false
		/// whenever the caller should stop.
		/// </summary>
		private bool CheckNewCase()
		{
			// An existing case passes straight through, and the caller goes on.
			bool flag = true;
			if( m_NewCase )
			{
				if( m_Case.DirtyFlag )
				{
					// The screen fields are copied into the case before validation, as Ok does.
					UnloadControls( m_Case );
                    if (ValidateData(m_Case))
                    {
                        RaiseAddCaseEvent();
                        // The added case's ID is read from CSystemState.NewestCaseID right after
                        // the add event.
                        m_Case.CaseID = CSystemState.NewestCaseID;
                        m_NewCase = false;

                        // revert dirty flag to before validation
                        m_Case.DirtyFlag = false;
                    }
                    else
                        flag = false;
                }
				else
				{
					MessageBox.Show( CSystemState.getLastOpenTopMostForm(), "Please fill in case parameters first.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop );
					flag = false;
				}
			}
			return flag;
		}

		/// <summary>
		/// The structure ValidateData checks for duplicate case names. LoadData also sets it from
		/// the active classes when editing or cloning.
		/// </summary>
		public CStructure ParentStructure
		{
			get
			{
				return m_Structure;
			}
			set
			{
				m_Structure = value;
			}
		}

		#region Event Handlers
		private void cmdOk_Click(object sender, System.EventArgs e)
		{
			// Fields are written into m_Case before validation, so a failed check leaves the
			// edited values in the case object while the form stays open.
			UnloadControls( m_Case );
			if( ValidateData( m_Case ) )
			{
				// A case with no changes closes without raising any event. Invalid data leaves the
				// form open with DialogResult unset.
				if( m_Case.DirtyFlag )
				{
					if( m_NewCase )
						RaiseAddCaseEvent();
					else
						RaiseUpdateCaseEvent();
					FinishedWithForm();
				}
				else
					FinishedWithForm();

				// FinishedWithForm has already set m_Closing, so the close this triggers passes
				// frmCase_FormClosing without a prompt.
				DialogResult = DialogResult.OK;
			}
		}

		/// <summary>
		/// LoadData puts a new case into its parent structure's Cases list at once; cancelling
		/// clears its Parent.
		/// </summary>
		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
			// just closes the form.  If you don't want to create the case, you've
			// spent a lot of wasted time data entering
			if( m_NewCase && m_Case.Parent != null )
				m_Case.Parent = null;
			// Sets m_Closing before DialogResult starts the close, so frmCase_FormClosing does not
			// prompt. Changes already written to m_Case, such as a new pole type, and library
			// links already saved to the database are not undone.
			FinishedWithForm();
			// Closes the dialog as OK does; on Mono a modal dialog that is only hidden leaves its owner disabled.
			DialogResult = DialogResult.Cancel;
		}

        private void frmCase_Load(object sender, EventArgs e)
        {

        }

		private void tpBackfill_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// The text is copied into the case only by UnloadControls. This handler only records that
		/// something changed.
		/// </summary>
		private void txtCaseName_TextChanged(object sender, EventArgs e)
		{
            if (!m_UpdatingForm)
            {
                m_Case.DirtyFlag = true;
            }
		}

		private void txtCaseDescription_TextChanged(object sender, EventArgs e)
		{
			if( !m_UpdatingForm )
				m_Case.DirtyFlag = true;
		}

		private void chkLockLibraries_CheckedChanged(object sender, EventArgs e)
		{
            if (!m_UpdatingForm)
            {
                m_Case.DirtyFlag = true;
            }
		}

        /// <summary>
        /// Drilled shafts show the base springs, the stick-up and the Concrete page.
        /// Direct-embedded poles hide those and show the Annulus Backfill page instead. Pages are
        /// added or removed only when needed, so repeated calls change nothing.
        /// </summary>
        private void UpdateFormForPoleType(PoleType type)
        {
            if(type == PoleType.DrilledShaft)
            { 
                grpBaseMomentSpring.Visible = true;
                grpBaseShearSpring.Visible = true;
                lblDiameterShaft.Text = "Diameter of Drilled Shaft:";
                tpLoads.Text = "Applied Loads - Top of Shaft";
                lblStickup.Visible = true;
                tucStickup.Visible = true;
                lblGroundUnits.Visible = true;

                // Verify all tabs exist in IU startup
                if (tabCaseDrilled.TabPages.Contains(tpBackfill))
                {
                    tabCaseDrilled.TabPages.Remove(tpBackfill);
                }

                if (!tabCaseDrilled.TabPages.Contains(tpConcrete))
                {
                    // TabPages.Add appends, so Concrete lands after whichever pages are present.
                    tabCaseDrilled.TabPages.Add(tpConcrete);
                }
            }
            else
            {
                grpBaseMomentSpring.Visible = false;
                grpBaseShearSpring.Visible = false;
                lblDiameterShaft.Text = "Outside Base Diameter of Pole:";
                tpLoads.Text = "Applied Loads - Ground Surface";
                lblStickup.Visible = false;
                tucStickup.Visible = false;
                lblGroundUnits.Visible = false;

                // Verify all tabs exist in IU startup
                if (!tabCaseDrilled.TabPages.Contains(tpBackfill))
                {
                    // Backfill is appended last, after the pages already present.
                    tabCaseDrilled.TabPages.Add(tpBackfill);
                }

                if (tabCaseDrilled.TabPages.Contains(tpConcrete))
                {
                    tabCaseDrilled.TabPages.Remove(tpConcrete);
                }
            }
        }

        /// <summary>
        /// Both pole-type radio buttons are wired here, so one switch raises this twice: once for
        /// the button losing its check and once for the one gaining it.
        /// </summary>
        private void PoleTypeRadioButtonChanged(object sender, EventArgs e)
        {
            //user is switching pole types, so let's see if they have a foundation already insated
            //that needs to be replaced
            if (m_Case == null)
                return;

            // Only a linked foundation of the other pole type triggers the prompt, meaning a
            // non-zero ID that matches the case.
            if (m_Foundation != null && m_Foundation.FoundationID == m_Case.FoundationID && m_Foundation.FoundationID != 0 &&
                ((m_Foundation.FoundationPoleType == PoleType.DirectEmbeddedPole && rdoDrilled.Checked) ||
                (m_Foundation.FoundationPoleType == PoleType.DrilledShaft && rdoDirectEmbedded.Checked)))
            {
                string message = "This case is associated with a ";
                // The button the user moved to, the opposite of the foundation's type. It is
                // checked again after the reload.
                RadioButton undoChecked;
                if (m_Foundation.FoundationPoleType == PoleType.DirectEmbeddedPole)
                {
                    undoChecked = rdoDrilled;
                    message += "Direct Embedded";
                }
                else
                {
                    undoChecked = rdoDirectEmbedded;
                    message += "Drilled Shaft";
                }
                message += " foundation.\n\nWould you like to disassociate the foundation from this case?";
                if (MessageBox.Show(CSystemState.getLastOpenTopMostForm(), message, "Case and Foundation Incompatible", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The foundation is unlinked and saved, and the form reloads from the case.
                    // The requested pole type is then checked again, because the reload resets the
                    // radio buttons from the case.
                    m_Case.Foundation = null;
                    CDatabase.UpdateCase(m_Case);
                    bool wasNewCase = m_NewCase;
                    // The one-argument LoadData resets m_NewCase to false and refills the library
                    // fields from the active classes. The previous new-case value is then put
                    // back.
                    LoadData(m_Case);
                    m_NewCase = wasNewCase;
                    undoChecked.Checked = true;
                }
                else
                {
                    // The radio button goes back to the foundation's pole type. That change
                    // re-enters this handler, which then finds no mismatch.
                    if (m_Foundation.FoundationPoleType == PoleType.DirectEmbeddedPole)
                        rdoDirectEmbedded.Checked = true;
                    else//must be drilled shaft
                        rdoDrilled.Checked = true;
                    return;
                }
            }

            // Reached when there is no mismatch, or after the user unlinked the foundation. The
            // pole type is stored in the case at once, not on Ok.
            m_Case.DirtyFlag = true;

            if (rdoDrilled.Checked)
                m_Case.DirectEmbedded = PoleType.DrilledShaft;
            else
            {
                m_Case.DirectEmbedded = PoleType.DirectEmbeddedPole;
                // Base shear and moment springs are switched off only when the user switches to
                // direct embedded, not while the form is being filled from a case.
                if (!m_UpdatingForm)
                {
                    m_Case.BaseShearSpring = false;
                    m_Case.BaseMomentSpring = false;
                }
            }

            UpdateFormForPoleType(m_Case.DirectEmbedded);
        }

		private void cmdLoadFoundation_Click(object sender, EventArgs e)
		{
			// As for New, a new case is saved first, so the pick is written to its own row.
			if( !CheckNewCase() )
				return;
            frmSelectFoundation frmSelectFoundation = new frmSelectFoundation();
            // The library list is filtered by the pole type selected on this form.
            if (rdoDirectEmbedded.Checked)
            {
                frmSelectFoundation.setPoleTypeFilter(PoleType.DirectEmbeddedPole);
            }
            else
            {
                frmSelectFoundation.setPoleTypeFilter(PoleType.DrilledShaft);
            }
			// The current foundation is passed in as the starting selection. Any result other than
			// OK leaves the case unchanged.
			frmSelectFoundation.SelectedFoundation = m_Foundation;
			if( frmSelectFoundation.ShowDialog() == DialogResult.OK )
			{
				m_Foundation = frmSelectFoundation.SelectedFoundation;
				Int64 prevFoundationID = m_Foundation.FoundationID;
				m_Case.Foundation = m_Foundation;
				m_Case.DirtyFlag = true;
				UpdateFoundationControls( prevFoundationID );
				// The link is written to the database at once, not on Ok.
				CDatabase.UpdateCase( m_Case );
			}
		}

		/// <summary>
		/// Both buttons of a pair are wired, so one click fires two handlers, and either one marks
		/// the case dirty.
		/// </summary>
		private void rdoSideShearOn_CheckedChanged(object sender, EventArgs e)
		{
			if( !m_UpdatingForm )
				m_Case.DirtyFlag = true;
		}

		private void rdoSideShearOff_CheckedChanged(object sender, EventArgs e)
		{
			if( !m_UpdatingForm )
				m_Case.DirtyFlag = true;
		}

		private void rdoBaseShearOn_CheckedChanged(object sender, EventArgs e)
		{
			if( !m_UpdatingForm )
				m_Case.DirtyFlag = true;
		}

		private void rdoBaseShearOff_CheckedChanged(object sender, EventArgs e)
		{
			if( !m_UpdatingForm )
				m_Case.DirtyFlag = true;
		}

		private void rdoMomentOn_CheckedChanged(object sender, EventArgs e)
		{
			if( !m_UpdatingForm )
				m_Case.DirtyFlag = true;
		}

		private void rdoMomentOff_CheckedChanged(object sender, EventArgs e)
		{
			if( !m_UpdatingForm )
				m_Case.DirtyFlag = true;
		}

		/// <summary>
		/// Same flow as cmdLoadFoundation_Click without a pole-type filter. The page is refreshed
		/// from the picked object rather than by ID.
		/// </summary>
		private void cmdLoadGeotechnical_Click(object sender, EventArgs e)
		{
			if( !CheckNewCase() )
				return;
			frmSelectGeotechnical frmSelectGeotechnical = new frmSelectGeotechnical();
			frmSelectGeotechnical.SelectedGeotechnical = m_Geotechnical;
			if( frmSelectGeotechnical.ShowDialog() == DialogResult.OK )
			{
				m_Geotechnical = frmSelectGeotechnical.SelectedGeotechnical;
				Int64 prevGeotechnicalID = m_Geotechnical.GeotechnicalID;
				m_Case.Geotechnical = m_Geotechnical;
				m_Case.DirtyFlag = true;
				UpdateGeotechnicalControls( m_Geotechnical );
				CDatabase.UpdateCase(m_Case);
			}
		}

		/// <summary>
		/// Same flow as the other library pickers. The Loads page is refreshed by ID, so the
		/// current tool's view is used.
		/// </summary>
		private void cmdLoadLoad_Click(object sender, EventArgs e)
		{
			if( !CheckNewCase() )
				return;
            frmSelectLoad lds = new frmSelectLoad();
			lds.SelectedLoad = m_Load;
			if( lds.ShowDialog() == DialogResult.OK )
			{
				m_Load = lds.SelectedLoad;
				Int64 prevLoadID = m_Load.LoadID;
				m_Case.Load = m_Load;
				m_Case.DirtyFlag = true;
				UpdateLoadControls( prevLoadID );
				CDatabase.UpdateCase(m_Case);
			}
		}

		/// <summary>
		/// Same flow as the other library pickers, for the performance criteria.
		/// </summary>
		private void cmdLoadPerformance_Click(object sender, EventArgs e)
		{
			if( !CheckNewCase() )
				return;
			frmSelectPerformance frmSelectPerformance = new frmSelectPerformance();
			frmSelectPerformance.SelectedPerformance = m_Performance;
			if( frmSelectPerformance.ShowDialog() == DialogResult.OK )
			{
				m_Performance = frmSelectPerformance.SelectedPerformance;
				Int64 prevPerformanceID = m_Performance.PerformanceID;
				m_Case.Performance = m_Performance;
				m_Case.DirtyFlag = true;
				UpdatePerformanceControls( prevPerformanceID );
				CDatabase.UpdateCase(m_Case);
			}
		}

		private void tpBackfill_Enter(object sender, EventArgs e)
		{
			// Entering the backfill page for a drilled shaft sends the user back to the
			// geotechnical page.
			if( !rdoDirectEmbedded.Checked )
			{
				MessageBox.Show( CSystemState.getLastOpenTopMostForm(), "Backfill parameters are only for direct embedded pole.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop );
				tabCaseDrilled.SelectTab( tpGeotechnical );
			}
		}
		#endregion
        #region IFADOutput Members

        /// <summary>
        /// Selects the page that matches a library type. Null or any other type leaves the
        /// selection as it is.
        /// </summary>
        public void SetTab( System.Type type )
        {
            if( type != null )
            {
                if( type == typeof( CFoundation ) )
                    this.tabCaseDrilled.SelectTab( this.tpFoundation );
                else if( type == typeof( CGeotechnical ) )
                    this.tabCaseDrilled.SelectTab( this.tpGeotechnical );
                else if( type == typeof( CLoad ) )
                    this.tabCaseDrilled.SelectTab( this.tpLoads );
                else if( type == typeof( CPerformance ) )
                    this.tabCaseDrilled.SelectTab( this.tpPerformance );
                else if( type == typeof( CBackfill ) )
                    this.tabCaseDrilled.SelectTab( this.tpBackfill );
                else if( type == typeof( CConcrete ) )
                    this.tabCaseDrilled.SelectTab( this.tpConcrete );
            }
        }

        #endregion


        /// <summary>
        /// Opens the main form's shared foundation dialog empty, preset to the pole type checked on
        /// this form.
        /// </summary>
        private void cmdNewFoundation_Click(object sender, EventArgs e)
        {
            frmMain frmMain = CSystemState.MainForm;
            // CheckNewCase first saves a new case; if that fails, nothing is created.
            if (CheckNewCase())
            {
                frmMain.dlgFoundation.LoadData((CFoundation)null);
                if (rdoDirectEmbedded.Checked)
                    frmMain.dlgFoundation.setPoleType(PoleType.DirectEmbeddedPole, true);
                else
                    frmMain.dlgFoundation.setPoleType(PoleType.DrilledShaft, true);

                // Tree auto-expansion is switched off only while the foundation dialog is open.
                TreeStateContainer.EnableAutoExpand = false;
                frmMain.dlgFoundation.ShowDialog();
                TreeStateContainer.EnableAutoExpand = true;
                // A null result leaves m_Foundation null and links nothing.
                m_Foundation = (CFoundation)frmMain.dlgFoundation.GetData();
                if (m_Foundation != null)
                {
                    // The new library item's ID is taken from NewestFoundationID after the dialog
                    // closes.
                    m_Foundation.FoundationID = CSystemState.NewestFoundationID;
                    UpdateFoundationControls(m_Foundation.FoundationID);
                    m_Case.Foundation = m_Foundation;
                    // Unlike Get From Library, the link is reported through the update event
                    // rather than saved here with CDatabase.UpdateCase. The case's dirty flag is
                    // not set.
                    RaiseUpdateCaseEvent();
                    cmdOpenFoundation.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Opens the shared dialog on the linked foundation for this case ID. m_Foundation takes
        /// whatever GetData returns, null included, and the page is refreshed only when the result
        /// is not null.
        /// </summary>
        private void cmdOpenFoundation_Click(object sender, EventArgs e)
        {
            frmMain frmMain = CSystemState.MainForm;
            frmMain.dlgFoundation.setCurrentCase(m_Case.CaseID);
            frmMain.dlgFoundation.LoadData(m_Foundation);

            int poleType = ( rdoDirectEmbedded.Checked ? 1 : 0 );
            if (poleType == 1)
                frmMain.dlgFoundation.setPoleType(PoleType.DirectEmbeddedPole, true);
            else
                frmMain.dlgFoundation.setPoleType(PoleType.DrilledShaft, true);

            frmMain.dlgFoundation.ShowDialog();
            m_Foundation = (CFoundation)frmMain.dlgFoundation.GetData();
            if (m_Foundation != null)
                UpdateFoundationControls(m_Foundation.FoundationID);
        }

        /// <summary>
        /// Wired to the geotechnical page's New button. The flow is the same as
        /// cmdNewFoundation_Click, without a pole type.
        /// </summary>
        private void cmdNew_Click(object sender, EventArgs e)
        {
            frmMain frmMain = CSystemState.MainForm;
            if (CheckNewCase())
            {
                frmMain.dlgGeotechnical.LoadData((CGeotechnical)null);
                // Cancel returns before m_Geotechnical is replaced.
                if(frmMain.dlgGeotechnical.ShowDialog() == DialogResult.Cancel)
                    return;
                m_Geotechnical = (CGeotechnical)frmMain.dlgGeotechnical.GetData();
                if (m_Geotechnical != null)
                {
                    m_Geotechnical.GeotechnicalID = CSystemState.NewestGeotechnicalID;
                    UpdateGeotechnicalControls(m_Geotechnical);
                    m_Case.Geotechnical = m_Geotechnical;
                    RaiseUpdateCaseEvent();
                    cmdOpenGeotechnical.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Wired to the geotechnical page's Open button. A null result from GetData also replaces
        /// m_Geotechnical.
        /// </summary>
        private void cmdOpen_Click(object sender, EventArgs e)
        {
            frmMain frmMain = CSystemState.MainForm;
            frmMain.dlgGeotechnical.setCurrentCase(m_Case.CaseID);
            frmMain.dlgGeotechnical.LoadData(m_Geotechnical);
            frmMain.dlgGeotechnical.ShowDialog();
            m_Geotechnical = (CGeotechnical)frmMain.dlgGeotechnical.GetData();
            if (m_Geotechnical != null)
                UpdateGeotechnicalControls(m_Geotechnical);
        }

        /// <summary>
        /// The load counterpart of the New flow. Cancel stops before GetData is called.
        /// </summary>
        private void cmdNewLoad_Click(object sender, EventArgs e)
        {
            frmMain frmMain = CSystemState.MainForm;
            if (CheckNewCase())
            {
                frmMain.dlgLoad.LoadData((CLoad)null);
				if (frmMain.dlgLoad.ShowDialog() == DialogResult.Cancel)
					return;
                m_Load = (CLoad)frmMain.dlgLoad.GetData();
                if (m_Load != null)
                {
                    m_Load.LoadID = CSystemState.NewestLoadID;
                    UpdateLoadControls(m_Load.LoadID);
                    m_Case.Load = m_Load;
                    RaiseUpdateCaseEvent();
                    cmdOpenLoad.Enabled = true;
                }
            }
        }

        private void cmdOpenLoad_Click(object sender, EventArgs e)
        {
            frmMain frmMain = CSystemState.MainForm;
            frmMain.dlgLoad.setCurrentCase(m_Case.CaseID);
            frmMain.dlgLoad.LoadData(m_Load);
            frmMain.dlgLoad.ShowDialog();
            m_Load = (CLoad)frmMain.dlgLoad.GetData();
            if (m_Load != null)
                UpdateLoadControls(m_Load.LoadID);
        }

        /// <summary>
        /// Unlike the geotechnical and load versions, the dialog result is not checked here.
        /// GetData alone decides whether a performance item is linked.
        /// </summary>
        private void cmdNewPerformance_Click(object sender, EventArgs e)
        {
            frmMain frmMain = CSystemState.MainForm;
            if (CheckNewCase())
            {
                frmMain.dlgPerformance.LoadData((CPerformance)null);
                frmMain.dlgPerformance.ShowDialog();
                m_Performance = (CPerformance)frmMain.dlgPerformance.GetData();
                if (m_Performance != null)
                {
                    m_Performance.PerformanceID = CSystemState.NewestPerformanceID;
                    UpdatePerformanceControls(m_Performance.PerformanceID);
                    m_Case.Performance = m_Performance;
                    RaiseUpdateCaseEvent();
                    cmdOpenPerformance.Enabled = true;
                }
            }
        }

        private void cmdOpenPerformance_Click(object sender, EventArgs e)
        {
            frmMain frmMain = CSystemState.MainForm;
            frmMain.dlgPerformance.setCurrentCase(m_Case.CaseID);
            frmMain.dlgPerformance.LoadData(m_Performance);
            frmMain.dlgPerformance.ShowDialog();
            m_Performance = (CPerformance)frmMain.dlgPerformance.GetData();
            if (m_Performance != null)
                UpdatePerformanceControls(m_Performance.PerformanceID);
        }

        /// <summary>
        /// On show, the units combo and all unit-aware controls follow the system setting. On hide,
        /// they go back to English and the form leaves the top-most list.
        /// </summary>
        private void frmCase_VisibleChanged(object sender, EventArgs e)
        {
            // Runs on hide as well as on show, so the form is centred both times.
            CSystemState.CenterForm(this);

            if (this.Visible)
            {
                // Cleared on every show, so a reused form prompts again on close.
                m_Closing = false;

                //update units selection to match what's currently in use
                //also sets all the appropriately converted units for all convertable controls on the form
                if (CSystemState.Units == MeasurementUnits.English)
                {
                    UnitConverter.ConvertAllConvertableControls(this, MeasurementUnits.English);
                    // When the index changes, this also raises cboUnitType_SelectedIndexChanged,
                    // which converts the controls again and rebuilds the grids.
                    cboUnitType.SelectedIndex = 0;

				}
                else if (CSystemState.Units == MeasurementUnits.Metric)
                {
                    UnitConverter.ConvertAllConvertableControls(this, MeasurementUnits.Metric);
                    cboUnitType.SelectedIndex = 1;
                }

				// If Direct Embedded or Drilled has not been selected and the form becomes visible,
				// check Direct Embedded.
				if (!rdoDrilled.Checked && !rdoDirectEmbedded.Checked)
					rdoDirectEmbedded.Checked = true;

                // Pages and labels follow the radio buttons, which default to direct embedded when
                // neither is checked.
                UpdateFormForPoleType(rdoDrilled.Checked ? PoleType.DrilledShaft : PoleType.DirectEmbeddedPole);
            }
			else
			{
				UnitConverter.ConvertAllConvertableControls(this, MeasurementUnits.English);
				cboUnitType.SelectedIndex = 0;
				CSystemState.removeFormFromTopMostList(this);
			}
        }

        /// <summary>
        /// The grids hold plain text rather than unit-aware controls, so they are rebuilt from the
        /// stored English values in the new units.
        /// </summary>
        private void cboUnitType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Compared by item text, so anything other than "Metric" is treated as English.
            if (cboUnitType.SelectedItem.ToString() == "Metric")
                UnitConverter.ConvertAllConvertableControls(this, MeasurementUnits.Metric);
            else
                UnitConverter.ConvertAllConvertableControls(this, MeasurementUnits.English);

            // Only the two grids are rebuilt here. Foundation, backfill and concrete values sit in
            // unit-aware boxes that the call above has already converted.
            if (m_Geotechnical != null)
                UpdateGeotechnicalControls(m_Geotechnical);
            if (m_Load != null)
                UpdateLoadControls(m_Load.LoadID);
        }

        /// <summary>
        /// Only top-most instances are tracked; the entry is removed when the form hides.
        /// </summary>
        private void frmCase_Activated(object sender, EventArgs e)
        {
            if (this.TopMost)
                CSystemState.addFormToTopMostList(this);
        }

        /// <summary>
        /// Closing is always cancelled unless FinishedWithForm set m_Closing, so the form leaves
        /// only through the Ok or Cancel path. With changes, Yes runs Ok (which stays open if
        /// validation fails), No runs Cancel, and Cancel keeps the form open.
        /// </summary>
        private void frmCase_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!m_Closing && m_Case.DirtyFlag)
            {
                e.Cancel = true;
                DialogResult res = MessageBox.Show(this, "Would you like to save your changes?", "Save?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (res == DialogResult.Yes)
                {
                    cmdOk_Click(sender, e);
                }
                else if (res == DialogResult.No)
                {
                    cmdCancel_Click(sender, e);
                }
            }
            else if (!m_Closing)
            {
                e.Cancel = true;
                cmdCancel_Click(sender, e);
            }

        }

        /// <summary>
        /// As with performance, the dialog result is not checked. A non-null GetData links the new
        /// backfill and raises the update event.
        /// </summary>
        private void cmdNewBackfill_Click(object sender, EventArgs e)
        {
            frmMain frmMain = CSystemState.MainForm;
            if (CheckNewCase())
            {
                frmMain.dlgBackfill.LoadData((CBackfill)null);
                frmMain.dlgBackfill.ShowDialog();
                m_Backfill = (CBackfill)frmMain.dlgBackfill.GetData();
                if (m_Backfill != null)
                {
                    m_Backfill.BackfillID = CSystemState.NewestBackfillID;
                    UpdateBackfillControls(m_Backfill.BackfillID);
                    m_Case.Backfill = m_Backfill;
                    RaiseUpdateCaseEvent();
                    cmdOpenBackfill.Enabled = true;
                }
            }
        }

        private void cmdOpenBackfill_Click(object sender, EventArgs e)
        {
            frmMain frmMain = CSystemState.MainForm;
            frmMain.dlgBackfill.setCurrentCase(m_Case.CaseID);
            frmMain.dlgBackfill.LoadData(m_Backfill);
            frmMain.dlgBackfill.ShowDialog();
            m_Backfill = (CBackfill)frmMain.dlgBackfill.GetData();
            if (m_Backfill != null)
                UpdateBackfillControls(m_Backfill.BackfillID);
        }

        /// <summary>
        /// Same flow as the other library pickers. The backfill page is refreshed by ID and the
        /// link is saved at once.
        /// </summary>
        private void cmdLoadBackfill_Click(object sender, EventArgs e)
        {
            if (!CheckNewCase())
                return;
            frmSelectBackfill frmSelectBackfill = new frmSelectBackfill();
            frmSelectBackfill.SelectedBackfill = m_Backfill;
            if (frmSelectBackfill.ShowDialog() == DialogResult.OK)
            {
                m_Backfill = frmSelectBackfill.SelectedBackfill;
                Int64 prevBackfillID = m_Backfill.BackfillID;
                m_Case.Backfill = m_Backfill;
                m_Case.DirtyFlag = true;
                UpdateBackfillControls(prevBackfillID);
                CDatabase.UpdateCase(m_Case);
            }
        }

        /// <summary>
        /// As with performance and backfill, the dialog result is not checked. A non-null GetData
        /// links the new concrete item and raises the update event.
        /// </summary>
        private void cmdNewConcrete_Click(object sender, EventArgs e)
        {
            frmMain frmMain = CSystemState.MainForm;
            if (CheckNewCase())
            {
                frmMain.dlgConcrete.LoadData((CConcrete)null, false);
                frmMain.dlgConcrete.ShowDialog();
                m_Concrete = (CConcrete)frmMain.dlgConcrete.GetData();
                if (m_Concrete != null)
                {
                    m_Concrete.ConcreteID = CSystemState.NewestConcreteID;
                    UpdateConcreteControls(m_Concrete.ConcreteID);
                    m_Case.Concrete = m_Concrete;
                    RaiseUpdateCaseEvent();
                }
            }
        }

        private void cmdOpenConcrete_Click(object sender, EventArgs e)
        {
            frmMain frmMain = CSystemState.MainForm;
            frmMain.dlgConcrete.setCurrentCase(m_Case.CaseID);
            frmMain.dlgConcrete.LoadData(m_Concrete, false);
            frmMain.dlgConcrete.ShowDialog();
            m_Concrete = (CConcrete)frmMain.dlgConcrete.GetData();
            if (m_Concrete != null)
                UpdateConcreteControls(m_Concrete.ConcreteID);
        }

        /// <summary>
        /// Same flow as the other library pickers, using the concrete picker.
        /// </summary>
        private void cmdLoadConcrete_Click(object sender, EventArgs e)
        {
            if (!CheckNewCase())
                return;
            frmSelectConcrete frmSelectBackfill = new frmSelectConcrete();
            frmSelectBackfill.SelectedConcrete = m_Concrete;
            if (frmSelectBackfill.ShowDialog() == DialogResult.OK)
            {
                m_Concrete = frmSelectBackfill.SelectedConcrete;
                Int64 prevConcreteID = m_Concrete.ConcreteID;
                m_Case.Concrete = m_Concrete;
                m_Case.DirtyFlag = true;
                UpdateConcreteControls(prevConcreteID);
                CDatabase.UpdateCase(m_Case);
            }
        }

        /// <summary>
        /// Indexes 0 and 1 show the formula image for the fixed 0.5% and ACI column methods. Index
        /// 2 shows a percent box for a custom ratio. Every change marks the case dirty, including
        /// changes made while the form is filled.
        /// </summary>
        private void SettingUpMinimumReinforcementLongitudinalRatio(object sender, System.EventArgs e)
        {
            switch (cBoxMinimumReinforcementRatio.SelectedIndex)
            {
                // Each choice marks the case dirty, even when UpdateConcreteControls makes it
                // while filling the form.
                case 0:
                    pBoxMinimumLongitudinalRatio.Image = TORDERIO.Properties.Resources.MinLongitudinalSteelRatio_TORDERIOMethod;
                    pBoxMinimumLongitudinalRatio.Visible = true;
                    txtMinimumLongitudinalReinforcement.Visible = false;
                    lblMinimumReinforcementRatioUnit.Visible = false;
                    m_Case.DirtyFlag = true;
                    break;
                case 1:
                    pBoxMinimumLongitudinalRatio.Image = TORDERIO.Properties.Resources.MinLongitudinalSteelRatio_ACIMethod;
                    pBoxMinimumLongitudinalRatio.Visible = true;
                    txtMinimumLongitudinalReinforcement.Visible = false;
                    lblMinimumReinforcementRatioUnit.Visible = false;
                    m_Case.DirtyFlag = true;
                    break;
                case 2:
                    pBoxMinimumLongitudinalRatio.Visible = false;
                    txtMinimumLongitudinalReinforcement.Visible = true;
                    lblMinimumReinforcementRatioUnit.Visible = true;
                    m_Case.DirtyFlag = true;
                    break;
                // SelectedIndex -1, with nothing selected, leaves the controls and the dirty flag
                // as they are.
                default:
                    break;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Builds the layout. Several starting states matter to the code: drilled shaft and all
        /// three springs start checked, and every Open button except Concrete starts disabled.
        /// gridLoads and the depth-of-embedment row start hidden. The reinforcement combo, both
        /// shear-stress radio buttons and both backfill material radio buttons start disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOk = new System.Windows.Forms.Button();
            this.lblAnnulusThickness = new System.Windows.Forms.GroupBox();
            this.chkLockLibraries = new System.Windows.Forms.CheckBox();
            this.txtCaseDescription = new System.Windows.Forms.TextBox();
            this.txtCaseName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.rdoDirectEmbedded = new System.Windows.Forms.RadioButton();
            this.rdoDrilled = new System.Windows.Forms.RadioButton();
            this.tabCaseDrilled = new System.Windows.Forms.TabControl();
            this.tpFoundation = new System.Windows.Forms.TabPage();
            this.cmdOpenFoundation = new System.Windows.Forms.Button();
            this.cmdNewFoundation = new System.Windows.Forms.Button();
            this.lblDepthUnits = new System.Windows.Forms.Label();
            this.lblGroundUnits = new System.Windows.Forms.Label();
            this.lblDiameterUnits = new System.Windows.Forms.Label();
            this.cmdLoadFoundation = new System.Windows.Forms.Button();
            this.tucDepth = new TextBoxUnitConverter(this.components);
            this.tucStickup = new TextBoxUnitConverter(this.components);
            this.tucDiameter = new TextBoxUnitConverter(this.components);
            this.label7 = new System.Windows.Forms.Label();
            this.lblStickup = new System.Windows.Forms.Label();
            this.lblDiameterShaft = new System.Windows.Forms.Label();
            this.txtFoundationName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tpGeotechnical = new System.Windows.Forms.TabPage();
            this.gridGeotechnical = new System.Windows.Forms.DataGridView();
            this.LayerDBID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LayerNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LayerType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Depth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Weight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Deformation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FrictionAngle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UndrainedShearStrengthOrRockCohesion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RockShearStrength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmdLoadGeotechnical = new System.Windows.Forms.Button();
            this.cmdNewGeotechnical = new System.Windows.Forms.Button();
            this.cmdOpenGeotechnical = new System.Windows.Forms.Button();
            this.txtGeotechnicalName = new System.Windows.Forms.TextBox();
            this.lblDepthToGroundWater = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tucGroundWater = new TextBoxUnitConverter(this.components);
            this.tpLoads = new System.Windows.Forms.TabPage();
            this.pnlLoadContainer = new System.Windows.Forms.Panel();
            this.tfadLoadControl = new UCTFADLoad();
            this.gridLoads = new System.Windows.Forms.DataGridView();
            this.LoadDBID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LoadNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LoadName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Shear = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Moment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AxialLoad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CompShear = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CompMoment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CompAxialLoad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hfadLoadControl = new UCHFADLoad();
            this.cmdLoadLoad = new System.Windows.Forms.Button();
            this.cmdOpenLoad = new System.Windows.Forms.Button();
            this.cmdNewLoad = new System.Windows.Forms.Button();
            this.txtLoadFilename = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tpPerformance = new System.Windows.Forms.TabPage();
            this.cmdOpenPerformance = new System.Windows.Forms.Button();
            this.cmdNewPerformance = new System.Windows.Forms.Button();
            this.cmdLoadPerformance = new System.Windows.Forms.Button();
            this.grpPerformanceCriteria = new System.Windows.Forms.GroupBox();
            this.lblNRRotationUnits = new System.Windows.Forms.Label();
            this.lblNRDeflectionUnits = new System.Windows.Forms.Label();
            this.lblRotationUnits = new System.Windows.Forms.Label();
            this.lblDeflectionUnits = new System.Windows.Forms.Label();
            this.txtNRRotation = new System.Windows.Forms.TextBox();
            this.tucNRDeflection = new TextBoxUnitConverter(this.components);
            this.txtTotalRotation = new System.Windows.Forms.TextBox();
            this.tucTotalDeflection = new TextBoxUnitConverter(this.components);
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txtPerformanceName = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.grpPerformanceModelOptions = new System.Windows.Forms.GroupBox();
            this.grpBaseMomentSpring = new System.Windows.Forms.GroupBox();
            this.rdoMomentOff = new System.Windows.Forms.RadioButton();
            this.rdoMomentOn = new System.Windows.Forms.RadioButton();
            this.grpBaseShearSpring = new System.Windows.Forms.GroupBox();
            this.rdoBaseShearOff = new System.Windows.Forms.RadioButton();
            this.rdoBaseShearOn = new System.Windows.Forms.RadioButton();
            this.grpPerformanceShearSpring = new System.Windows.Forms.GroupBox();
            this.rdoSideShearOff = new System.Windows.Forms.RadioButton();
            this.rdoSideShearOn = new System.Windows.Forms.RadioButton();
            this.tpBackfill = new System.Windows.Forms.TabPage();
            this.cmdOpenBackfill = new System.Windows.Forms.Button();
            this.cmdNewBackfill = new System.Windows.Forms.Button();
            this.cmdLoadBackfill = new System.Windows.Forms.Button();
            this.txtBackfillName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lblBackfillSoilMessage = new System.Windows.Forms.Label();
            this.lblConcreteStrenghtUnits = new System.Windows.Forms.Label();
            this.lblConcreteStrength = new System.Windows.Forms.Label();
            this.lblShearUnits = new System.Windows.Forms.Label();
            this.lblFrictionAngleUnits = new System.Windows.Forms.Label();
            this.txtFrictionAngle = new System.Windows.Forms.TextBox();
            this.lblUndrainedShearStrength = new System.Windows.Forms.Label();
            this.lblFrictionAngle = new System.Windows.Forms.Label();
            this.lblPressuremeterUnits = new System.Windows.Forms.Label();
            this.lblWeightUnits = new System.Windows.Forms.Label();
            this.lblAnnulusUnits = new System.Windows.Forms.Label();
            this.lblDeformationModulus = new System.Windows.Forms.Label();
            this.lblTotalUnitWeight = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.grpBackfillMaterial = new System.Windows.Forms.GroupBox();
            this.rdoSoil = new System.Windows.Forms.RadioButton();
            this.rdoConcrete = new System.Windows.Forms.RadioButton();
            this.tucConcreteStrength = new TextBoxUnitConverter(this.components);
            this.tucShearStrength = new TextBoxUnitConverter(this.components);
            this.tucPressuremeter = new TextBoxUnitConverter(this.components);
            this.tucTotalUnitWeight = new TextBoxUnitConverter(this.components);
            this.tucAnnulus = new TextBoxUnitConverter(this.components);
            this.tpConcrete = new System.Windows.Forms.TabPage();
            this.lblFullLengthAnchorBolt = new System.Windows.Forms.Label();
            this.cboNAnchorBolts = new TextBoxUnitConverter(this.components);
            this.lblNAnchorBolts = new System.Windows.Forms.Label();
            this.lblAnchorBoltCircleDiameterUnits = new System.Windows.Forms.Label();
            this.tucAnchorBoltCircleDiameter = new TextBoxUnitConverter(this.components);
            this.lblCenterToCenterAnchorBoltDiameter = new System.Windows.Forms.Label();
            this.lblTieSteelUnits = new System.Windows.Forms.Label();
            this.tucTieSteel = new TextBoxUnitConverter(this.components);
            this.label21 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblMinimumReinforcementRatioUnit = new System.Windows.Forms.Label();
            this.txtMinimumLongitudinalReinforcement = new System.Windows.Forms.TextBox();
            this.cBoxMinimumReinforcementRatio = new System.Windows.Forms.ComboBox();
            this.pBoxMinimumLongitudinalRatio = new System.Windows.Forms.PictureBox();
            this.cmdOpenConcrete = new System.Windows.Forms.Button();
            this.cmdNewConcrete = new System.Windows.Forms.Button();
            this.cmdLoadConcrete = new System.Windows.Forms.Button();
            this.cboBarMultiple = new System.Windows.Forms.TextBox();
            this.cboTie = new System.Windows.Forms.TextBox();
            this.cboLong = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rdoConcreteShearStressACIMethod = new System.Windows.Forms.RadioButton();
            this.rdoConcreteShearStressTORDERIOMethod = new System.Windows.Forms.RadioButton();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.lblCoverUnits = new System.Windows.Forms.Label();
            this.lblSteelUnits = new System.Windows.Forms.Label();
            this.lblConcreteUnits = new System.Windows.Forms.Label();
            this.tucCover = new TextBoxUnitConverter(this.components);
            this.tucLongitudinalSteel = new TextBoxUnitConverter(this.components);
            this.tucConcrete = new TextBoxUnitConverter(this.components);
            this.label6 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.txtConcreteName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cboUnitType = new System.Windows.Forms.ComboBox();
            this.grpUnits = new System.Windows.Forms.GroupBox();
            this.lblAnnulusThickness.SuspendLayout();
            this.tabCaseDrilled.SuspendLayout();
            this.tpFoundation.SuspendLayout();
            this.tpGeotechnical.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridGeotechnical)).BeginInit();
            this.tpLoads.SuspendLayout();
            this.pnlLoadContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridLoads)).BeginInit();
            this.tpPerformance.SuspendLayout();
            this.grpPerformanceCriteria.SuspendLayout();
            this.grpPerformanceModelOptions.SuspendLayout();
            this.grpBaseMomentSpring.SuspendLayout();
            this.grpBaseShearSpring.SuspendLayout();
            this.grpPerformanceShearSpring.SuspendLayout();
            this.tpBackfill.SuspendLayout();
            this.grpBackfillMaterial.SuspendLayout();
            this.tpConcrete.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxMinimumLongitudinalRatio)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.grpUnits.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdCancel.Location = new System.Drawing.Point(877, 562);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 8;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdOk
            // 
            this.cmdOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdOk.Location = new System.Drawing.Point(773, 562);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 7;
            this.cmdOk.Text = "Ok";
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // lblAnnulusThickness
            // 
            this.lblAnnulusThickness.Controls.Add(this.chkLockLibraries);
            this.lblAnnulusThickness.Controls.Add(this.txtCaseDescription);
            this.lblAnnulusThickness.Controls.Add(this.txtCaseName);
            this.lblAnnulusThickness.Controls.Add(this.label2);
            this.lblAnnulusThickness.Controls.Add(this.label1);
            this.lblAnnulusThickness.Controls.Add(this.rdoDirectEmbedded);
            this.lblAnnulusThickness.Controls.Add(this.rdoDrilled);
            this.lblAnnulusThickness.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAnnulusThickness.Location = new System.Drawing.Point(32, 31);
            this.lblAnnulusThickness.Name = "lblAnnulusThickness";
            this.lblAnnulusThickness.Size = new System.Drawing.Size(924, 109);
            this.lblAnnulusThickness.TabIndex = 2;
            this.lblAnnulusThickness.TabStop = false;
            this.lblAnnulusThickness.Text = "Case Parameters:";
            // 
            // chkLockLibraries
            // 
            this.chkLockLibraries.AutoSize = true;
            this.chkLockLibraries.Location = new System.Drawing.Point(22, 74);
            this.chkLockLibraries.Name = "chkLockLibraries";
            this.chkLockLibraries.Size = new System.Drawing.Size(205, 20);
            this.chkLockLibraries.TabIndex = 14;
            this.chkLockLibraries.Text = "Lock this Case's Libraries";
            this.chkLockLibraries.UseVisualStyleBackColor = true;
            this.chkLockLibraries.CheckedChanged += new System.EventHandler(this.chkLockLibraries_CheckedChanged);
            // 
            // txtCaseDescription
            // 
            this.txtCaseDescription.Location = new System.Drawing.Point(302, 47);
            this.txtCaseDescription.Multiline = true;
            this.txtCaseDescription.Name = "txtCaseDescription";
            this.txtCaseDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtCaseDescription.Size = new System.Drawing.Size(383, 47);
            this.txtCaseDescription.TabIndex = 2;
            this.txtCaseDescription.TextChanged += new System.EventHandler(this.txtCaseDescription_TextChanged);
            // 
            // txtCaseName
            // 
            this.txtCaseName.Location = new System.Drawing.Point(22, 47);
            this.txtCaseName.MaxLength = 50;
            this.txtCaseName.Name = "txtCaseName";
            this.txtCaseName.Size = new System.Drawing.Size(260, 22);
            this.txtCaseName.TabIndex = 1;
            this.txtCaseName.TextChanged += new System.EventHandler(this.txtCaseName_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(299, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(91, 16);
            this.label2.TabIndex = 3;
            this.label2.Text = "Description:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "Case Name:";
            // 
            // rdoDirectEmbedded
            // 
            this.rdoDirectEmbedded.AutoSize = true;
            this.rdoDirectEmbedded.Location = new System.Drawing.Point(705, 57);
            this.rdoDirectEmbedded.Name = "rdoDirectEmbedded";
            this.rdoDirectEmbedded.Size = new System.Drawing.Size(183, 20);
            this.rdoDirectEmbedded.TabIndex = 4;
            this.rdoDirectEmbedded.Text = "Direct Embedded Pole";
            this.rdoDirectEmbedded.UseVisualStyleBackColor = true;
            this.rdoDirectEmbedded.CheckedChanged += new System.EventHandler(this.PoleTypeRadioButtonChanged);
            // 
            // rdoDrilled
            // 
            this.rdoDrilled.AutoSize = true;
            this.rdoDrilled.Checked = true;
            this.rdoDrilled.Location = new System.Drawing.Point(705, 31);
            this.rdoDrilled.Name = "rdoDrilled";
            this.rdoDrilled.Size = new System.Drawing.Size(111, 20);
            this.rdoDrilled.TabIndex = 3;
            this.rdoDrilled.TabStop = true;
            this.rdoDrilled.Text = "Drilled Shaft";
            this.rdoDrilled.UseVisualStyleBackColor = true;
            this.rdoDrilled.CheckedChanged += new System.EventHandler(this.PoleTypeRadioButtonChanged);
            // 
            // tabCaseDrilled
            // 
            this.tabCaseDrilled.Controls.Add(this.tpFoundation);
            this.tabCaseDrilled.Controls.Add(this.tpGeotechnical);
            this.tabCaseDrilled.Controls.Add(this.tpLoads);
            this.tabCaseDrilled.Controls.Add(this.tpPerformance);
            this.tabCaseDrilled.Controls.Add(this.tpBackfill);
            this.tabCaseDrilled.Controls.Add(this.tpConcrete);
            this.tabCaseDrilled.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabCaseDrilled.HotTrack = true;
            this.tabCaseDrilled.Location = new System.Drawing.Point(32, 160);
            this.tabCaseDrilled.Name = "tabCaseDrilled";
            this.tabCaseDrilled.SelectedIndex = 0;
            this.tabCaseDrilled.Size = new System.Drawing.Size(925, 380);
            this.tabCaseDrilled.TabIndex = 5;
            // 
            // tpFoundation
            // 
            this.tpFoundation.Controls.Add(this.cmdOpenFoundation);
            this.tpFoundation.Controls.Add(this.cmdNewFoundation);
            this.tpFoundation.Controls.Add(this.lblDepthUnits);
            this.tpFoundation.Controls.Add(this.lblGroundUnits);
            this.tpFoundation.Controls.Add(this.lblDiameterUnits);
            this.tpFoundation.Controls.Add(this.cmdLoadFoundation);
            this.tpFoundation.Controls.Add(this.tucDepth);
            this.tpFoundation.Controls.Add(this.tucStickup);
            this.tpFoundation.Controls.Add(this.tucDiameter);
            this.tpFoundation.Controls.Add(this.label7);
            this.tpFoundation.Controls.Add(this.lblStickup);
            this.tpFoundation.Controls.Add(this.lblDiameterShaft);
            this.tpFoundation.Controls.Add(this.txtFoundationName);
            this.tpFoundation.Controls.Add(this.label3);
            this.tpFoundation.Location = new System.Drawing.Point(4, 25);
            this.tpFoundation.Name = "tpFoundation";
            this.tpFoundation.Padding = new System.Windows.Forms.Padding(3);
            this.tpFoundation.Size = new System.Drawing.Size(917, 351);
            this.tpFoundation.TabIndex = 0;
            this.tpFoundation.Text = "Foundation Data";
            this.tpFoundation.UseVisualStyleBackColor = true;
            // 
            // cmdOpenFoundation
            // 
            this.cmdOpenFoundation.Enabled = false;
            this.cmdOpenFoundation.Location = new System.Drawing.Point(188, 310);
            this.cmdOpenFoundation.Name = "cmdOpenFoundation";
            this.cmdOpenFoundation.Size = new System.Drawing.Size(75, 23);
            this.cmdOpenFoundation.TabIndex = 6;
            this.cmdOpenFoundation.Text = "Open";
            this.cmdOpenFoundation.UseVisualStyleBackColor = true;
            this.cmdOpenFoundation.Click += new System.EventHandler(this.cmdOpenFoundation_Click);
            // 
            // cmdNewFoundation
            // 
            this.cmdNewFoundation.Location = new System.Drawing.Point(86, 310);
            this.cmdNewFoundation.Name = "cmdNewFoundation";
            this.cmdNewFoundation.Size = new System.Drawing.Size(75, 23);
            this.cmdNewFoundation.TabIndex = 5;
            this.cmdNewFoundation.Text = "New";
            this.cmdNewFoundation.UseVisualStyleBackColor = true;
            this.cmdNewFoundation.Click += new System.EventHandler(this.cmdNewFoundation_Click);
            // 
            // lblDepthUnits
            // 
            this.lblDepthUnits.AutoSize = true;
            this.lblDepthUnits.Location = new System.Drawing.Point(660, 229);
            this.lblDepthUnits.Name = "lblDepthUnits";
            this.lblDepthUnits.Size = new System.Drawing.Size(26, 16);
            this.lblDepthUnits.TabIndex = 13;
            this.lblDepthUnits.Text = "[ft]";
            this.lblDepthUnits.Visible = false;
            // 
            // lblGroundUnits
            // 
            this.lblGroundUnits.AutoSize = true;
            this.lblGroundUnits.Location = new System.Drawing.Point(660, 180);
            this.lblGroundUnits.Name = "lblGroundUnits";
            this.lblGroundUnits.Size = new System.Drawing.Size(26, 16);
            this.lblGroundUnits.TabIndex = 12;
            this.lblGroundUnits.Text = "[ft]";
            // 
            // lblDiameterUnits
            // 
            this.lblDiameterUnits.AutoSize = true;
            this.lblDiameterUnits.Location = new System.Drawing.Point(660, 131);
            this.lblDiameterUnits.Name = "lblDiameterUnits";
            this.lblDiameterUnits.Size = new System.Drawing.Size(26, 16);
            this.lblDiameterUnits.TabIndex = 11;
            this.lblDiameterUnits.Text = "[ft]";
            // 
            // cmdLoadFoundation
            // 
            this.cmdLoadFoundation.Location = new System.Drawing.Point(709, 310);
            this.cmdLoadFoundation.Name = "cmdLoadFoundation";
            this.cmdLoadFoundation.Size = new System.Drawing.Size(175, 23);
            this.cmdLoadFoundation.TabIndex = 7;
            this.cmdLoadFoundation.Text = "Get From Library";
            this.cmdLoadFoundation.UseVisualStyleBackColor = true;
            this.cmdLoadFoundation.Click += new System.EventHandler(this.cmdLoadFoundation_Click);
            // 
            // tucDepth
            // 
            this.tucDepth.AssociatedUnitLabel = this.lblDepthUnits;
            this.tucDepth.CurrentUnitType = MeasurementUnits.English;
            this.tucDepth.ForcePositive = true;
            this.tucDepth.Location = new System.Drawing.Point(504, 226);
            this.tucDepth.Name = "tucDepth";
            this.tucDepth.NumberFormat = "";
            this.tucDepth.ReadOnly = true;
            this.tucDepth.Size = new System.Drawing.Size(150, 22);
            this.tucDepth.TabIndex = 4;
            this.tucDepth.UnitFormat = "[<UNITS>]";
            this.tucDepth.UnitsEnglish = "ft";
            this.tucDepth.UnitsMetric = "m";
            this.tucDepth.Value = double.NaN;
            this.tucDepth.ValueEnglish = double.NaN;
            this.tucDepth.ValueMetric = double.NaN;
            this.tucDepth.Visible = false;
            // 
            // tucStickup
            // 
            this.tucStickup.AssociatedUnitLabel = this.lblGroundUnits;
            this.tucStickup.CurrentUnitType = MeasurementUnits.English;
            this.tucStickup.ForcePositive = true;
            this.tucStickup.Location = new System.Drawing.Point(504, 177);
            this.tucStickup.Name = "tucStickup";
            this.tucStickup.NumberFormat = "";
            this.tucStickup.ReadOnly = true;
            this.tucStickup.Size = new System.Drawing.Size(150, 22);
            this.tucStickup.TabIndex = 3;
            this.tucStickup.UnitFormat = "[<UNITS>]";
            this.tucStickup.UnitsEnglish = "ft";
            this.tucStickup.UnitsMetric = "m";
            this.tucStickup.Value = double.NaN;
            this.tucStickup.ValueEnglish = double.NaN;
            this.tucStickup.ValueMetric = double.NaN;
            // 
            // tucDiameter
            // 
            this.tucDiameter.AssociatedUnitLabel = this.lblDiameterUnits;
            this.tucDiameter.CurrentUnitType = MeasurementUnits.English;
            this.tucDiameter.ForcePositive = true;
            this.tucDiameter.Location = new System.Drawing.Point(504, 128);
            this.tucDiameter.Name = "tucDiameter";
            this.tucDiameter.NumberFormat = "";
            this.tucDiameter.ReadOnly = true;
            this.tucDiameter.Size = new System.Drawing.Size(150, 22);
            this.tucDiameter.TabIndex = 2;
            this.tucDiameter.UnitFormat = "[<UNITS>]";
            this.tucDiameter.UnitsEnglish = "ft";
            this.tucDiameter.UnitsMetric = "m";
            this.tucDiameter.Value = double.NaN;
            this.tucDiameter.ValueEnglish = double.NaN;
            this.tucDiameter.ValueMetric = double.NaN;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(188, 229);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(287, 16);
            this.label7.TabIndex = 5;
            this.label7.Text = "Depth of Embedment:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.label7.Visible = false;
            // 
            // lblStickup
            // 
            this.lblStickup.Location = new System.Drawing.Point(188, 180);
            this.lblStickup.Name = "lblStickup";
            this.lblStickup.Size = new System.Drawing.Size(287, 19);
            this.lblStickup.TabIndex = 4;
            this.lblStickup.Text = "Stick up Above Ground Level:";
            this.lblStickup.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblDiameterShaft
            // 
            this.lblDiameterShaft.Location = new System.Drawing.Point(188, 131);
            this.lblDiameterShaft.Name = "lblDiameterShaft";
            this.lblDiameterShaft.Size = new System.Drawing.Size(287, 16);
            this.lblDiameterShaft.TabIndex = 3;
            this.lblDiameterShaft.Text = "Outside Base Diameter of Pole:";
            this.lblDiameterShaft.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtFoundationName
            // 
            this.txtFoundationName.Location = new System.Drawing.Point(437, 53);
            this.txtFoundationName.Name = "txtFoundationName";
            this.txtFoundationName.ReadOnly = true;
            this.txtFoundationName.Size = new System.Drawing.Size(250, 22);
            this.txtFoundationName.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(230, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(201, 16);
            this.label3.TabIndex = 0;
            this.label3.Text = "Foundation Data File Name:";
            // 
            // tpGeotechnical
            // 
            this.tpGeotechnical.Controls.Add(this.gridGeotechnical);
            this.tpGeotechnical.Controls.Add(this.cmdLoadGeotechnical);
            this.tpGeotechnical.Controls.Add(this.cmdNewGeotechnical);
            this.tpGeotechnical.Controls.Add(this.cmdOpenGeotechnical);
            this.tpGeotechnical.Controls.Add(this.txtGeotechnicalName);
            this.tpGeotechnical.Controls.Add(this.lblDepthToGroundWater);
            this.tpGeotechnical.Controls.Add(this.label8);
            this.tpGeotechnical.Controls.Add(this.tucGroundWater);
            this.tpGeotechnical.Location = new System.Drawing.Point(4, 25);
            this.tpGeotechnical.Name = "tpGeotechnical";
            this.tpGeotechnical.Padding = new System.Windows.Forms.Padding(3);
            this.tpGeotechnical.Size = new System.Drawing.Size(917, 351);
            this.tpGeotechnical.TabIndex = 1;
            this.tpGeotechnical.Text = "Geotechnical Parameters";
            this.tpGeotechnical.UseVisualStyleBackColor = true;
            // 
            // gridGeotechnical
            // 
            this.gridGeotechnical.AllowUserToAddRows = false;
            this.gridGeotechnical.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridGeotechnical.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridGeotechnical.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridGeotechnical.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.LayerDBID,
            this.LayerNo,
            this.LayerType,
            this.Depth,
            this.Weight,
            this.Deformation,
            this.FrictionAngle,
            this.UndrainedShearStrengthOrRockCohesion,
            this.RockShearStrength});
            this.gridGeotechnical.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.gridGeotechnical.Location = new System.Drawing.Point(6, 66);
            this.gridGeotechnical.MultiSelect = false;
            this.gridGeotechnical.Name = "gridGeotechnical";
            this.gridGeotechnical.ReadOnly = true;
            this.gridGeotechnical.RowHeadersWidth = 20;
            this.gridGeotechnical.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridGeotechnical.Size = new System.Drawing.Size(905, 238);
            this.gridGeotechnical.TabIndex = 13;
            this.gridGeotechnical.TabStop = false;
            // 
            // LayerDBID
            // 
            this.LayerDBID.HeaderText = "Layer DBID";
            this.LayerDBID.Name = "LayerDBID";
            this.LayerDBID.ReadOnly = true;
            this.LayerDBID.Visible = false;
            // 
            // LayerNo
            // 
            this.LayerNo.HeaderText = "Layer Number";
            this.LayerNo.Name = "LayerNo";
            this.LayerNo.ReadOnly = true;
            this.LayerNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.LayerNo.Width = 75;
            // 
            // LayerType
            // 
            this.LayerType.HeaderText = "LayerType";
            this.LayerType.Name = "LayerType";
            this.LayerType.ReadOnly = true;
            this.LayerType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Depth
            // 
            this.Depth.HeaderText = "Depth to Bottom of Layer [m]";
            this.Depth.Name = "Depth";
            this.Depth.ReadOnly = true;
            this.Depth.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Depth.Width = 125;
            // 
            // Weight
            // 
            this.Weight.HeaderText = "Total Unit Weight [pcf]";
            this.Weight.Name = "Weight";
            this.Weight.ReadOnly = true;
            this.Weight.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Weight.Width = 125;
            // 
            // Deformation
            // 
            this.Deformation.HeaderText = "Deformation Modulus [MPa]";
            this.Deformation.Name = "Deformation";
            this.Deformation.ReadOnly = true;
            this.Deformation.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Deformation.Width = 125;
            // 
            // FrictionAngle
            // 
            this.FrictionAngle.HeaderText = "Friction Angle [deg]";
            this.FrictionAngle.Name = "FrictionAngle";
            this.FrictionAngle.ReadOnly = true;
            this.FrictionAngle.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FrictionAngle.Width = 125;
            // 
            // UndrainedShearStrengthOrRockCohesion
            // 
            this.UndrainedShearStrengthOrRockCohesion.HeaderText = "Undrained Shear Strength or Rock Cohesion [ksf]";
            this.UndrainedShearStrengthOrRockCohesion.Name = "UndrainedShearStrengthOrRockCohesion";
            this.UndrainedShearStrengthOrRockCohesion.ReadOnly = true;
            this.UndrainedShearStrengthOrRockCohesion.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.UndrainedShearStrengthOrRockCohesion.Width = 125;
            // 
            // RockShearStrength
            // 
            this.RockShearStrength.HeaderText = "Rock / Concrete Bond Strength [ksf]";
            this.RockShearStrength.Name = "RockShearStrength";
            this.RockShearStrength.ReadOnly = true;
            // 
            // cmdLoadGeotechnical
            // 
            this.cmdLoadGeotechnical.Location = new System.Drawing.Point(709, 310);
            this.cmdLoadGeotechnical.Name = "cmdLoadGeotechnical";
            this.cmdLoadGeotechnical.Size = new System.Drawing.Size(175, 23);
            this.cmdLoadGeotechnical.TabIndex = 12;
            this.cmdLoadGeotechnical.Text = "Get From Library";
            this.cmdLoadGeotechnical.UseVisualStyleBackColor = true;
            this.cmdLoadGeotechnical.Click += new System.EventHandler(this.cmdLoadGeotechnical_Click);
            // 
            // cmdNewGeotechnical
            // 
            this.cmdNewGeotechnical.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdNewGeotechnical.Location = new System.Drawing.Point(86, 310);
            this.cmdNewGeotechnical.Name = "cmdNewGeotechnical";
            this.cmdNewGeotechnical.Size = new System.Drawing.Size(75, 23);
            this.cmdNewGeotechnical.TabIndex = 10;
            this.cmdNewGeotechnical.Text = "New";
            this.cmdNewGeotechnical.UseVisualStyleBackColor = true;
            this.cmdNewGeotechnical.Click += new System.EventHandler(this.cmdNew_Click);
            // 
            // cmdOpenGeotechnical
            // 
            this.cmdOpenGeotechnical.Enabled = false;
            this.cmdOpenGeotechnical.Location = new System.Drawing.Point(188, 310);
            this.cmdOpenGeotechnical.Name = "cmdOpenGeotechnical";
            this.cmdOpenGeotechnical.Size = new System.Drawing.Size(75, 23);
            this.cmdOpenGeotechnical.TabIndex = 11;
            this.cmdOpenGeotechnical.Text = "Open";
            this.cmdOpenGeotechnical.UseVisualStyleBackColor = true;
            this.cmdOpenGeotechnical.Click += new System.EventHandler(this.cmdOpen_Click);
            // 
            // txtGeotechnicalName
            // 
            this.txtGeotechnicalName.Location = new System.Drawing.Point(292, 16);
            this.txtGeotechnicalName.Name = "txtGeotechnicalName";
            this.txtGeotechnicalName.ReadOnly = true;
            this.txtGeotechnicalName.Size = new System.Drawing.Size(250, 22);
            this.txtGeotechnicalName.TabIndex = 8;
            // 
            // lblDepthToGroundWater
            // 
            this.lblDepthToGroundWater.AutoSize = true;
            this.lblDepthToGroundWater.Location = new System.Drawing.Point(557, 19);
            this.lblDepthToGroundWater.Name = "lblDepthToGroundWater";
            this.lblDepthToGroundWater.Size = new System.Drawing.Size(187, 16);
            this.lblDepthToGroundWater.TabIndex = 1;
            this.lblDepthToGroundWater.Text = "Depth to Ground Water [ft]";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(24, 19);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(262, 16);
            this.label8.TabIndex = 0;
            this.label8.Text = "Geotechnical Parameters File Name:";
            // 
            // tucGroundWater
            // 
            this.tucGroundWater.AssociatedUnitLabel = this.lblDepthToGroundWater;
            this.tucGroundWater.CurrentUnitType = MeasurementUnits.English;
            this.tucGroundWater.ForcePositive = true;
            this.tucGroundWater.Location = new System.Drawing.Point(750, 16);
            this.tucGroundWater.Name = "tucGroundWater";
            this.tucGroundWater.NumberFormat = "{0:F1}";
            this.tucGroundWater.ReadOnly = true;
            this.tucGroundWater.Size = new System.Drawing.Size(132, 22);
            this.tucGroundWater.TabIndex = 9;
            this.tucGroundWater.UnitFormat = "Depth to Ground Water [<UNITS>]";
            this.tucGroundWater.UnitsEnglish = "ft";
            this.tucGroundWater.UnitsMetric = "m";
            this.tucGroundWater.Value = double.NaN;
            this.tucGroundWater.ValueEnglish = double.NaN;
            this.tucGroundWater.ValueMetric = double.NaN;
            // 
            // tpLoads
            // 
            this.tpLoads.Controls.Add(this.pnlLoadContainer);
            this.tpLoads.Controls.Add(this.cmdLoadLoad);
            this.tpLoads.Controls.Add(this.cmdOpenLoad);
            this.tpLoads.Controls.Add(this.cmdNewLoad);
            this.tpLoads.Controls.Add(this.txtLoadFilename);
            this.tpLoads.Controls.Add(this.label10);
            this.tpLoads.Location = new System.Drawing.Point(4, 25);
            this.tpLoads.Name = "tpLoads";
            this.tpLoads.Size = new System.Drawing.Size(917, 351);
            this.tpLoads.TabIndex = 2;
            this.tpLoads.Text = "Applied Loads - Ground Surface";
            this.tpLoads.UseVisualStyleBackColor = true;
            // 
            // pnlLoadContainer
            // 
            this.pnlLoadContainer.Controls.Add(this.tfadLoadControl);
            this.pnlLoadContainer.Controls.Add(this.gridLoads);
            this.pnlLoadContainer.Controls.Add(this.hfadLoadControl);
            this.pnlLoadContainer.Location = new System.Drawing.Point(6, 44);
            this.pnlLoadContainer.Name = "pnlLoadContainer";
            this.pnlLoadContainer.Size = new System.Drawing.Size(905, 260);
            this.pnlLoadContainer.TabIndex = 26;
            // 
            // tfadLoadControl
            // 
            this.tfadLoadControl.AssoAxialCompression = double.NaN;
            this.tfadLoadControl.AssoAxialUplift = double.NaN;
            this.tfadLoadControl.AssoShearCompression = double.NaN;
            this.tfadLoadControl.AssoShearUplift = double.NaN;
            this.tfadLoadControl.AxialCompressionName = "";
            this.tfadLoadControl.AxialUpliftName = "";
            this.tfadLoadControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.tfadLoadControl.Location = new System.Drawing.Point(4, 4);
            this.tfadLoadControl.Margin = new System.Windows.Forms.Padding(4);
            this.tfadLoadControl.MaxAxialCompression = double.NaN;
            this.tfadLoadControl.MaxAxialUplift = double.NaN;
            this.tfadLoadControl.MaxShearCompression = double.NaN;
            this.tfadLoadControl.MaxShearUplift = double.NaN;
            this.tfadLoadControl.Name = "tfadLoadControl";
            this.tfadLoadControl.NumberFormat = "{0:0.##}";
            this.tfadLoadControl.ReadOnly = true;
            this.tfadLoadControl.ShearCompressionName = "";
            this.tfadLoadControl.ShearUpliftName = "";
            this.tfadLoadControl.Size = new System.Drawing.Size(463, 248);
            this.tfadLoadControl.TabIndex = 25;
            this.tfadLoadControl.ValidationDisplay = null;
            this.tfadLoadControl.Visible = false;
            // 
            // gridLoads
            // 
            this.gridLoads.AllowUserToAddRows = false;
            this.gridLoads.AllowUserToDeleteRows = false;
            this.gridLoads.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridLoads.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gridLoads.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridLoads.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.LoadDBID,
            this.LoadNo,
            this.LoadName,
            this.Shear,
            this.Moment,
            this.AxialLoad,
            this.CompShear,
            this.CompMoment,
            this.CompAxialLoad});
            this.gridLoads.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.gridLoads.Location = new System.Drawing.Point(3, 68);
            this.gridLoads.MultiSelect = false;
            this.gridLoads.Name = "gridLoads";
            this.gridLoads.ReadOnly = true;
            this.gridLoads.RowHeadersWidth = 20;
            this.gridLoads.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridLoads.Size = new System.Drawing.Size(904, 240);
            this.gridLoads.TabIndex = 24;
            this.gridLoads.TabStop = false;
            this.gridLoads.Visible = false;
            // 
            // LoadDBID
            // 
            this.LoadDBID.HeaderText = "Load DBID";
            this.LoadDBID.Name = "LoadDBID";
            this.LoadDBID.ReadOnly = true;
            this.LoadDBID.Visible = false;
            // 
            // LoadNo
            // 
            this.LoadNo.HeaderText = "Load Number";
            this.LoadNo.Name = "LoadNo";
            this.LoadNo.ReadOnly = true;
            this.LoadNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.LoadNo.Width = 75;
            // 
            // LoadName
            // 
            this.LoadName.HeaderText = "Load Name";
            this.LoadName.Name = "LoadName";
            this.LoadName.ReadOnly = true;
            this.LoadName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.LoadName.Width = 250;
            // 
            // Shear
            // 
            this.Shear.HeaderText = "Shear Load";
            this.Shear.Name = "Shear";
            this.Shear.ReadOnly = true;
            // 
            // Moment
            // 
            this.Moment.HeaderText = "Moment";
            this.Moment.Name = "Moment";
            this.Moment.ReadOnly = true;
            // 
            // AxialLoad
            // 
            this.AxialLoad.HeaderText = "Axial Load";
            this.AxialLoad.Name = "AxialLoad";
            this.AxialLoad.ReadOnly = true;
            // 
            // CompShear
            // 
            this.CompShear.HeaderText = "Shear Load";
            this.CompShear.Name = "CompShear";
            this.CompShear.ReadOnly = true;
            this.CompShear.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CompShear.Width = 125;
            // 
            // CompMoment
            // 
            this.CompMoment.HeaderText = "Moment";
            this.CompMoment.Name = "CompMoment";
            this.CompMoment.ReadOnly = true;
            this.CompMoment.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CompMoment.Width = 125;
            // 
            // CompAxialLoad
            // 
            this.CompAxialLoad.HeaderText = "Axial Load";
            this.CompAxialLoad.Name = "CompAxialLoad";
            this.CompAxialLoad.ReadOnly = true;
            this.CompAxialLoad.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CompAxialLoad.Width = 125;
            // 
            // hfadLoadControl
            // 
            this.hfadLoadControl.AssoAxialCompression = double.NaN;
            this.hfadLoadControl.AssoAxialUplift = double.NaN;
            this.hfadLoadControl.AssoMomentCompression = double.NaN;
            this.hfadLoadControl.AssoMomentUplift = double.NaN;
            this.hfadLoadControl.AssoShearCompression = double.NaN;
            this.hfadLoadControl.AssoShearUplift = double.NaN;
            this.hfadLoadControl.AxialCompressionName = "";
            this.hfadLoadControl.AxialUpliftName = "";
            this.hfadLoadControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.hfadLoadControl.Location = new System.Drawing.Point(330, 8);
            this.hfadLoadControl.Margin = new System.Windows.Forms.Padding(4);
            this.hfadLoadControl.MaxAxialCompression = double.NaN;
            this.hfadLoadControl.MaxAxialUplift = double.NaN;
            this.hfadLoadControl.MaxMomentCompression = double.NaN;
            this.hfadLoadControl.MaxMomentUplift = double.NaN;
            this.hfadLoadControl.MaxShearCompression = double.NaN;
            this.hfadLoadControl.MaxShearUplift = double.NaN;
            this.hfadLoadControl.Name = "hfadLoadControl";
            this.hfadLoadControl.NumberFormat = "{0:0.##}";
            this.hfadLoadControl.ReadOnly = true;
            this.hfadLoadControl.ShearCompressionName = "";
            this.hfadLoadControl.ShearUpliftName = "";
            this.hfadLoadControl.Size = new System.Drawing.Size(571, 248);
            this.hfadLoadControl.TabIndex = 26;
            this.hfadLoadControl.ValidationDisplay = null;
            this.hfadLoadControl.Visible = false;
            // 
            // cmdLoadLoad
            // 
            this.cmdLoadLoad.Location = new System.Drawing.Point(709, 310);
            this.cmdLoadLoad.Name = "cmdLoadLoad";
            this.cmdLoadLoad.Size = new System.Drawing.Size(175, 23);
            this.cmdLoadLoad.TabIndex = 23;
            this.cmdLoadLoad.Text = "Get From Library";
            this.cmdLoadLoad.UseVisualStyleBackColor = true;
            this.cmdLoadLoad.Click += new System.EventHandler(this.cmdLoadLoad_Click);
            // 
            // cmdOpenLoad
            // 
            this.cmdOpenLoad.Enabled = false;
            this.cmdOpenLoad.Location = new System.Drawing.Point(188, 310);
            this.cmdOpenLoad.Name = "cmdOpenLoad";
            this.cmdOpenLoad.Size = new System.Drawing.Size(75, 23);
            this.cmdOpenLoad.TabIndex = 22;
            this.cmdOpenLoad.Text = "Open";
            this.cmdOpenLoad.UseVisualStyleBackColor = true;
            this.cmdOpenLoad.Click += new System.EventHandler(this.cmdOpenLoad_Click);
            // 
            // cmdNewLoad
            // 
            this.cmdNewLoad.Location = new System.Drawing.Point(86, 310);
            this.cmdNewLoad.Name = "cmdNewLoad";
            this.cmdNewLoad.Size = new System.Drawing.Size(75, 23);
            this.cmdNewLoad.TabIndex = 21;
            this.cmdNewLoad.Text = "New";
            this.cmdNewLoad.UseVisualStyleBackColor = true;
            this.cmdNewLoad.Click += new System.EventHandler(this.cmdNewLoad_Click);
            // 
            // txtLoadFilename
            // 
            this.txtLoadFilename.Location = new System.Drawing.Point(221, 16);
            this.txtLoadFilename.Name = "txtLoadFilename";
            this.txtLoadFilename.ReadOnly = true;
            this.txtLoadFilename.Size = new System.Drawing.Size(250, 22);
            this.txtLoadFilename.TabIndex = 20;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(27, 19);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(188, 16);
            this.label10.TabIndex = 0;
            this.label10.Text = "Applied Loads File Name:";
            // 
            // tpPerformance
            // 
            this.tpPerformance.Controls.Add(this.cmdOpenPerformance);
            this.tpPerformance.Controls.Add(this.cmdNewPerformance);
            this.tpPerformance.Controls.Add(this.cmdLoadPerformance);
            this.tpPerformance.Controls.Add(this.grpPerformanceCriteria);
            this.tpPerformance.Controls.Add(this.grpPerformanceModelOptions);
            this.tpPerformance.Location = new System.Drawing.Point(4, 25);
            this.tpPerformance.Name = "tpPerformance";
            this.tpPerformance.Size = new System.Drawing.Size(917, 351);
            this.tpPerformance.TabIndex = 3;
            this.tpPerformance.Text = "Options and Criteria";
            this.tpPerformance.UseVisualStyleBackColor = true;
            // 
            // cmdOpenPerformance
            // 
            this.cmdOpenPerformance.Enabled = false;
            this.cmdOpenPerformance.Location = new System.Drawing.Point(462, 310);
            this.cmdOpenPerformance.Name = "cmdOpenPerformance";
            this.cmdOpenPerformance.Size = new System.Drawing.Size(75, 23);
            this.cmdOpenPerformance.TabIndex = 36;
            this.cmdOpenPerformance.Text = "Open";
            this.cmdOpenPerformance.UseVisualStyleBackColor = true;
            this.cmdOpenPerformance.Click += new System.EventHandler(this.cmdOpenPerformance_Click);
            // 
            // cmdNewPerformance
            // 
            this.cmdNewPerformance.Location = new System.Drawing.Point(366, 310);
            this.cmdNewPerformance.Name = "cmdNewPerformance";
            this.cmdNewPerformance.Size = new System.Drawing.Size(75, 23);
            this.cmdNewPerformance.TabIndex = 35;
            this.cmdNewPerformance.Text = "New";
            this.cmdNewPerformance.UseVisualStyleBackColor = true;
            this.cmdNewPerformance.Click += new System.EventHandler(this.cmdNewPerformance_Click);
            // 
            // cmdLoadPerformance
            // 
            this.cmdLoadPerformance.Location = new System.Drawing.Point(709, 310);
            this.cmdLoadPerformance.Name = "cmdLoadPerformance";
            this.cmdLoadPerformance.Size = new System.Drawing.Size(175, 23);
            this.cmdLoadPerformance.TabIndex = 37;
            this.cmdLoadPerformance.Text = "Get From Library";
            this.cmdLoadPerformance.UseVisualStyleBackColor = true;
            this.cmdLoadPerformance.Click += new System.EventHandler(this.cmdLoadPerformance_Click);
            // 
            // grpPerformanceCriteria
            // 
            this.grpPerformanceCriteria.Controls.Add(this.lblNRRotationUnits);
            this.grpPerformanceCriteria.Controls.Add(this.lblNRDeflectionUnits);
            this.grpPerformanceCriteria.Controls.Add(this.lblRotationUnits);
            this.grpPerformanceCriteria.Controls.Add(this.lblDeflectionUnits);
            this.grpPerformanceCriteria.Controls.Add(this.txtNRRotation);
            this.grpPerformanceCriteria.Controls.Add(this.tucNRDeflection);
            this.grpPerformanceCriteria.Controls.Add(this.txtTotalRotation);
            this.grpPerformanceCriteria.Controls.Add(this.tucTotalDeflection);
            this.grpPerformanceCriteria.Controls.Add(this.label15);
            this.grpPerformanceCriteria.Controls.Add(this.label14);
            this.grpPerformanceCriteria.Controls.Add(this.label13);
            this.grpPerformanceCriteria.Controls.Add(this.label12);
            this.grpPerformanceCriteria.Controls.Add(this.txtPerformanceName);
            this.grpPerformanceCriteria.Controls.Add(this.label11);
            this.grpPerformanceCriteria.Location = new System.Drawing.Point(366, 17);
            this.grpPerformanceCriteria.Name = "grpPerformanceCriteria";
            this.grpPerformanceCriteria.Size = new System.Drawing.Size(518, 267);
            this.grpPerformanceCriteria.TabIndex = 1;
            this.grpPerformanceCriteria.TabStop = false;
            this.grpPerformanceCriteria.Text = "Performance Criteria at Groundline:";
            // 
            // lblNRRotationUnits
            // 
            this.lblNRRotationUnits.AutoSize = true;
            this.lblNRRotationUnits.Location = new System.Drawing.Point(444, 217);
            this.lblNRRotationUnits.Name = "lblNRRotationUnits";
            this.lblNRRotationUnits.Size = new System.Drawing.Size(45, 16);
            this.lblNRRotationUnits.TabIndex = 13;
            this.lblNRRotationUnits.Text = "[deg]";
            // 
            // lblNRDeflectionUnits
            // 
            this.lblNRDeflectionUnits.AutoSize = true;
            this.lblNRDeflectionUnits.Location = new System.Drawing.Point(444, 170);
            this.lblNRDeflectionUnits.Name = "lblNRDeflectionUnits";
            this.lblNRDeflectionUnits.Size = new System.Drawing.Size(30, 16);
            this.lblNRDeflectionUnits.TabIndex = 12;
            this.lblNRDeflectionUnits.Text = "[in]";
            // 
            // lblRotationUnits
            // 
            this.lblRotationUnits.AutoSize = true;
            this.lblRotationUnits.Location = new System.Drawing.Point(444, 128);
            this.lblRotationUnits.Name = "lblRotationUnits";
            this.lblRotationUnits.Size = new System.Drawing.Size(45, 16);
            this.lblRotationUnits.TabIndex = 11;
            this.lblRotationUnits.Text = "[deg]";
            // 
            // lblDeflectionUnits
            // 
            this.lblDeflectionUnits.AutoSize = true;
            this.lblDeflectionUnits.Location = new System.Drawing.Point(444, 86);
            this.lblDeflectionUnits.Name = "lblDeflectionUnits";
            this.lblDeflectionUnits.Size = new System.Drawing.Size(30, 16);
            this.lblDeflectionUnits.TabIndex = 10;
            this.lblDeflectionUnits.Text = "[in]";
            // 
            // txtNRRotation
            // 
            this.txtNRRotation.Location = new System.Drawing.Point(288, 214);
            this.txtNRRotation.Name = "txtNRRotation";
            this.txtNRRotation.ReadOnly = true;
            this.txtNRRotation.Size = new System.Drawing.Size(150, 22);
            this.txtNRRotation.TabIndex = 34;
            // 
            // tucNRDeflection
            // 
            this.tucNRDeflection.AssociatedUnitLabel = this.lblNRDeflectionUnits;
            this.tucNRDeflection.CurrentUnitType = MeasurementUnits.English;
            this.tucNRDeflection.ForcePositive = true;
            this.tucNRDeflection.Location = new System.Drawing.Point(288, 167);
            this.tucNRDeflection.Name = "tucNRDeflection";
            this.tucNRDeflection.NumberFormat = "";
            this.tucNRDeflection.ReadOnly = true;
            this.tucNRDeflection.Size = new System.Drawing.Size(150, 22);
            this.tucNRDeflection.TabIndex = 33;
            this.tucNRDeflection.UnitFormat = "[<UNITS>]";
            this.tucNRDeflection.UnitsEnglish = "in";
            this.tucNRDeflection.UnitsMetric = "mm";
            this.tucNRDeflection.Value = double.NaN;
            this.tucNRDeflection.ValueEnglish = double.NaN;
            this.tucNRDeflection.ValueMetric = double.NaN;
            // 
            // txtTotalRotation
            // 
            this.txtTotalRotation.Location = new System.Drawing.Point(288, 125);
            this.txtTotalRotation.Name = "txtTotalRotation";
            this.txtTotalRotation.ReadOnly = true;
            this.txtTotalRotation.Size = new System.Drawing.Size(150, 22);
            this.txtTotalRotation.TabIndex = 32;
            // 
            // tucTotalDeflection
            // 
            this.tucTotalDeflection.AssociatedUnitLabel = this.lblDeflectionUnits;
            this.tucTotalDeflection.CurrentUnitType = MeasurementUnits.English;
            this.tucTotalDeflection.ForcePositive = true;
            this.tucTotalDeflection.Location = new System.Drawing.Point(288, 83);
            this.tucTotalDeflection.Name = "tucTotalDeflection";
            this.tucTotalDeflection.NumberFormat = "";
            this.tucTotalDeflection.ReadOnly = true;
            this.tucTotalDeflection.Size = new System.Drawing.Size(150, 22);
            this.tucTotalDeflection.TabIndex = 31;
            this.tucTotalDeflection.UnitFormat = "[<UNITS>]";
            this.tucTotalDeflection.UnitsEnglish = "in";
            this.tucTotalDeflection.UnitsMetric = "mm";
            this.tucTotalDeflection.Value = double.NaN;
            this.tucTotalDeflection.ValueEnglish = double.NaN;
            this.tucTotalDeflection.ValueMetric = double.NaN;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(56, 217);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(186, 16);
            this.label15.TabIndex = 5;
            this.label15.Text = "Nonrecoverable Rotation:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(44, 170);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(198, 16);
            this.label14.TabIndex = 4;
            this.label14.Text = "Nonrecoverable Deflection:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(132, 128);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(110, 16);
            this.label13.TabIndex = 3;
            this.label13.Text = "Total Rotation:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(120, 86);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(122, 16);
            this.label12.TabIndex = 2;
            this.label12.Text = "Total Deflection:";
            // 
            // txtPerformanceName
            // 
            this.txtPerformanceName.Location = new System.Drawing.Point(252, 21);
            this.txtPerformanceName.Name = "txtPerformanceName";
            this.txtPerformanceName.ReadOnly = true;
            this.txtPerformanceName.Size = new System.Drawing.Size(237, 22);
            this.txtPerformanceName.TabIndex = 30;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(17, 24);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(229, 16);
            this.label11.TabIndex = 0;
            this.label11.Text = "Performance Criteria File Name:";
            // 
            // grpPerformanceModelOptions
            // 
            this.grpPerformanceModelOptions.Controls.Add(this.grpBaseMomentSpring);
            this.grpPerformanceModelOptions.Controls.Add(this.grpBaseShearSpring);
            this.grpPerformanceModelOptions.Controls.Add(this.grpPerformanceShearSpring);
            this.grpPerformanceModelOptions.Location = new System.Drawing.Point(18, 17);
            this.grpPerformanceModelOptions.Name = "grpPerformanceModelOptions";
            this.grpPerformanceModelOptions.Size = new System.Drawing.Size(231, 310);
            this.grpPerformanceModelOptions.TabIndex = 0;
            this.grpPerformanceModelOptions.TabStop = false;
            this.grpPerformanceModelOptions.Text = "Model Options:";
            // 
            // grpBaseMomentSpring
            // 
            this.grpBaseMomentSpring.Controls.Add(this.rdoMomentOff);
            this.grpBaseMomentSpring.Controls.Add(this.rdoMomentOn);
            this.grpBaseMomentSpring.Location = new System.Drawing.Point(18, 200);
            this.grpBaseMomentSpring.Name = "grpBaseMomentSpring";
            this.grpBaseMomentSpring.Size = new System.Drawing.Size(184, 78);
            this.grpBaseMomentSpring.TabIndex = 2;
            this.grpBaseMomentSpring.TabStop = false;
            this.grpBaseMomentSpring.Text = "Base Moment Spring:";
            // 
            // rdoMomentOff
            // 
            this.rdoMomentOff.AutoSize = true;
            this.rdoMomentOff.Location = new System.Drawing.Point(15, 47);
            this.rdoMomentOff.Name = "rdoMomentOff";
            this.rdoMomentOff.Size = new System.Drawing.Size(45, 20);
            this.rdoMomentOff.TabIndex = 29;
            this.rdoMomentOff.Text = "Off";
            this.rdoMomentOff.UseVisualStyleBackColor = true;
            this.rdoMomentOff.CheckedChanged += new System.EventHandler(this.rdoMomentOff_CheckedChanged);
            // 
            // rdoMomentOn
            // 
            this.rdoMomentOn.AutoSize = true;
            this.rdoMomentOn.Checked = true;
            this.rdoMomentOn.Location = new System.Drawing.Point(15, 21);
            this.rdoMomentOn.Name = "rdoMomentOn";
            this.rdoMomentOn.Size = new System.Drawing.Size(45, 20);
            this.rdoMomentOn.TabIndex = 28;
            this.rdoMomentOn.TabStop = true;
            this.rdoMomentOn.Text = "On";
            this.rdoMomentOn.UseVisualStyleBackColor = true;
            this.rdoMomentOn.CheckedChanged += new System.EventHandler(this.rdoMomentOn_CheckedChanged);
            // 
            // grpBaseShearSpring
            // 
            this.grpBaseShearSpring.Controls.Add(this.rdoBaseShearOff);
            this.grpBaseShearSpring.Controls.Add(this.rdoBaseShearOn);
            this.grpBaseShearSpring.Location = new System.Drawing.Point(18, 118);
            this.grpBaseShearSpring.Name = "grpBaseShearSpring";
            this.grpBaseShearSpring.Size = new System.Drawing.Size(184, 78);
            this.grpBaseShearSpring.TabIndex = 1;
            this.grpBaseShearSpring.TabStop = false;
            this.grpBaseShearSpring.Text = "Base Shear Spring:";
            // 
            // rdoBaseShearOff
            // 
            this.rdoBaseShearOff.AutoSize = true;
            this.rdoBaseShearOff.Location = new System.Drawing.Point(15, 47);
            this.rdoBaseShearOff.Name = "rdoBaseShearOff";
            this.rdoBaseShearOff.Size = new System.Drawing.Size(45, 20);
            this.rdoBaseShearOff.TabIndex = 27;
            this.rdoBaseShearOff.Text = "Off";
            this.rdoBaseShearOff.UseVisualStyleBackColor = true;
            this.rdoBaseShearOff.CheckedChanged += new System.EventHandler(this.rdoBaseShearOff_CheckedChanged);
            // 
            // rdoBaseShearOn
            // 
            this.rdoBaseShearOn.AutoSize = true;
            this.rdoBaseShearOn.Checked = true;
            this.rdoBaseShearOn.Location = new System.Drawing.Point(15, 21);
            this.rdoBaseShearOn.Name = "rdoBaseShearOn";
            this.rdoBaseShearOn.Size = new System.Drawing.Size(45, 20);
            this.rdoBaseShearOn.TabIndex = 26;
            this.rdoBaseShearOn.TabStop = true;
            this.rdoBaseShearOn.Text = "On";
            this.rdoBaseShearOn.UseVisualStyleBackColor = true;
            this.rdoBaseShearOn.CheckedChanged += new System.EventHandler(this.rdoBaseShearOn_CheckedChanged);
            // 
            // grpPerformanceShearSpring
            // 
            this.grpPerformanceShearSpring.Controls.Add(this.rdoSideShearOff);
            this.grpPerformanceShearSpring.Controls.Add(this.rdoSideShearOn);
            this.grpPerformanceShearSpring.Location = new System.Drawing.Point(18, 31);
            this.grpPerformanceShearSpring.Name = "grpPerformanceShearSpring";
            this.grpPerformanceShearSpring.Size = new System.Drawing.Size(184, 78);
            this.grpPerformanceShearSpring.TabIndex = 0;
            this.grpPerformanceShearSpring.TabStop = false;
            this.grpPerformanceShearSpring.Text = "Side Shear Spring:";
            // 
            // rdoSideShearOff
            // 
            this.rdoSideShearOff.AutoSize = true;
            this.rdoSideShearOff.Location = new System.Drawing.Point(15, 47);
            this.rdoSideShearOff.Name = "rdoSideShearOff";
            this.rdoSideShearOff.Size = new System.Drawing.Size(45, 20);
            this.rdoSideShearOff.TabIndex = 25;
            this.rdoSideShearOff.Text = "Off";
            this.rdoSideShearOff.UseVisualStyleBackColor = true;
            this.rdoSideShearOff.CheckedChanged += new System.EventHandler(this.rdoSideShearOff_CheckedChanged);
            // 
            // rdoSideShearOn
            // 
            this.rdoSideShearOn.AutoSize = true;
            this.rdoSideShearOn.Checked = true;
            this.rdoSideShearOn.Location = new System.Drawing.Point(15, 21);
            this.rdoSideShearOn.Name = "rdoSideShearOn";
            this.rdoSideShearOn.Size = new System.Drawing.Size(45, 20);
            this.rdoSideShearOn.TabIndex = 24;
            this.rdoSideShearOn.TabStop = true;
            this.rdoSideShearOn.Text = "On";
            this.rdoSideShearOn.UseVisualStyleBackColor = true;
            this.rdoSideShearOn.CheckedChanged += new System.EventHandler(this.rdoSideShearOn_CheckedChanged);
            // 
            // tpBackfill
            // 
            this.tpBackfill.Controls.Add(this.cmdOpenBackfill);
            this.tpBackfill.Controls.Add(this.cmdNewBackfill);
            this.tpBackfill.Controls.Add(this.cmdLoadBackfill);
            this.tpBackfill.Controls.Add(this.txtBackfillName);
            this.tpBackfill.Controls.Add(this.label4);
            this.tpBackfill.Controls.Add(this.lblBackfillSoilMessage);
            this.tpBackfill.Controls.Add(this.lblConcreteStrenghtUnits);
            this.tpBackfill.Controls.Add(this.lblConcreteStrength);
            this.tpBackfill.Controls.Add(this.lblShearUnits);
            this.tpBackfill.Controls.Add(this.lblFrictionAngleUnits);
            this.tpBackfill.Controls.Add(this.txtFrictionAngle);
            this.tpBackfill.Controls.Add(this.lblUndrainedShearStrength);
            this.tpBackfill.Controls.Add(this.lblFrictionAngle);
            this.tpBackfill.Controls.Add(this.lblPressuremeterUnits);
            this.tpBackfill.Controls.Add(this.lblWeightUnits);
            this.tpBackfill.Controls.Add(this.lblAnnulusUnits);
            this.tpBackfill.Controls.Add(this.lblDeformationModulus);
            this.tpBackfill.Controls.Add(this.lblTotalUnitWeight);
            this.tpBackfill.Controls.Add(this.label16);
            this.tpBackfill.Controls.Add(this.grpBackfillMaterial);
            this.tpBackfill.Controls.Add(this.tucConcreteStrength);
            this.tpBackfill.Controls.Add(this.tucShearStrength);
            this.tpBackfill.Controls.Add(this.tucPressuremeter);
            this.tpBackfill.Controls.Add(this.tucTotalUnitWeight);
            this.tpBackfill.Controls.Add(this.tucAnnulus);
            this.tpBackfill.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpBackfill.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tpBackfill.Location = new System.Drawing.Point(4, 25);
            this.tpBackfill.Name = "tpBackfill";
            this.tpBackfill.Size = new System.Drawing.Size(917, 351);
            this.tpBackfill.TabIndex = 4;
            this.tpBackfill.Text = "Annulus Backfill Properties";
            this.tpBackfill.UseVisualStyleBackColor = true;
            this.tpBackfill.Click += new System.EventHandler(this.tpBackfill_Click);
            this.tpBackfill.Enter += new System.EventHandler(this.tpBackfill_Enter);
            // 
            // cmdOpenBackfill
            // 
            this.cmdOpenBackfill.Enabled = false;
            this.cmdOpenBackfill.Location = new System.Drawing.Point(188, 310);
            this.cmdOpenBackfill.Name = "cmdOpenBackfill";
            this.cmdOpenBackfill.Size = new System.Drawing.Size(75, 23);
            this.cmdOpenBackfill.TabIndex = 67;
            this.cmdOpenBackfill.Text = "Open";
            this.cmdOpenBackfill.UseVisualStyleBackColor = true;
            this.cmdOpenBackfill.Click += new System.EventHandler(this.cmdOpenBackfill_Click);
            // 
            // cmdNewBackfill
            // 
            this.cmdNewBackfill.Location = new System.Drawing.Point(86, 310);
            this.cmdNewBackfill.Name = "cmdNewBackfill";
            this.cmdNewBackfill.Size = new System.Drawing.Size(75, 23);
            this.cmdNewBackfill.TabIndex = 66;
            this.cmdNewBackfill.Text = "New";
            this.cmdNewBackfill.UseVisualStyleBackColor = true;
            this.cmdNewBackfill.Click += new System.EventHandler(this.cmdNewBackfill_Click);
            // 
            // cmdLoadBackfill
            // 
            this.cmdLoadBackfill.Location = new System.Drawing.Point(709, 310);
            this.cmdLoadBackfill.Name = "cmdLoadBackfill";
            this.cmdLoadBackfill.Size = new System.Drawing.Size(175, 23);
            this.cmdLoadBackfill.TabIndex = 68;
            this.cmdLoadBackfill.Text = "Get From Library";
            this.cmdLoadBackfill.UseVisualStyleBackColor = true;
            this.cmdLoadBackfill.Click += new System.EventHandler(this.cmdLoadBackfill_Click);
            // 
            // txtBackfillName
            // 
            this.txtBackfillName.Location = new System.Drawing.Point(356, 14);
            this.txtBackfillName.MaxLength = 50;
            this.txtBackfillName.Name = "txtBackfillName";
            this.txtBackfillName.ReadOnly = true;
            this.txtBackfillName.Size = new System.Drawing.Size(250, 22);
            this.txtBackfillName.TabIndex = 65;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(242, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(108, 16);
            this.label4.TabIndex = 64;
            this.label4.Text = "Backfill Name:";
            // 
            // lblBackfillSoilMessage
            // 
            this.lblBackfillSoilMessage.Location = new System.Drawing.Point(38, 96);
            this.lblBackfillSoilMessage.Name = "lblBackfillSoilMessage";
            this.lblBackfillSoilMessage.Size = new System.Drawing.Size(846, 21);
            this.lblBackfillSoilMessage.TabIndex = 63;
            this.lblBackfillSoilMessage.Text = "For soil backfill, TORDERIO Tools assumes the material is properly placed and well-compacted.";
            this.lblBackfillSoilMessage.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblConcreteStrenghtUnits
            // 
            this.lblConcreteStrenghtUnits.AutoSize = true;
            this.lblConcreteStrenghtUnits.Location = new System.Drawing.Point(613, 219);
            this.lblConcreteStrenghtUnits.Name = "lblConcreteStrenghtUnits";
            this.lblConcreteStrenghtUnits.Size = new System.Drawing.Size(39, 16);
            this.lblConcreteStrenghtUnits.TabIndex = 62;
            this.lblConcreteStrenghtUnits.Text = "[psi]";
            // 
            // lblConcreteStrength
            // 
            this.lblConcreteStrength.Location = new System.Drawing.Point(260, 219);
            this.lblConcreteStrength.Name = "lblConcreteStrength";
            this.lblConcreteStrength.Size = new System.Drawing.Size(190, 16);
            this.lblConcreteStrength.TabIndex = 60;
            this.lblConcreteStrength.Text = "Concrete Strength (f'c):";
            this.lblConcreteStrength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblShearUnits
            // 
            this.lblShearUnits.AutoSize = true;
            this.lblShearUnits.Location = new System.Drawing.Point(613, 250);
            this.lblShearUnits.Name = "lblShearUnits";
            this.lblShearUnits.Size = new System.Drawing.Size(38, 16);
            this.lblShearUnits.TabIndex = 59;
            this.lblShearUnits.Text = "[ksf]";
            // 
            // lblFrictionAngleUnits
            // 
            this.lblFrictionAngleUnits.AutoSize = true;
            this.lblFrictionAngleUnits.Location = new System.Drawing.Point(612, 283);
            this.lblFrictionAngleUnits.Name = "lblFrictionAngleUnits";
            this.lblFrictionAngleUnits.Size = new System.Drawing.Size(45, 16);
            this.lblFrictionAngleUnits.TabIndex = 57;
            this.lblFrictionAngleUnits.Text = "[deg]";
            // 
            // txtFrictionAngle
            // 
            this.txtFrictionAngle.Location = new System.Drawing.Point(456, 280);
            this.txtFrictionAngle.Name = "txtFrictionAngle";
            this.txtFrictionAngle.ReadOnly = true;
            this.txtFrictionAngle.Size = new System.Drawing.Size(150, 22);
            this.txtFrictionAngle.TabIndex = 56;
            // 
            // lblUndrainedShearStrength
            // 
            this.lblUndrainedShearStrength.Location = new System.Drawing.Point(260, 250);
            this.lblUndrainedShearStrength.Name = "lblUndrainedShearStrength";
            this.lblUndrainedShearStrength.Size = new System.Drawing.Size(190, 16);
            this.lblUndrainedShearStrength.TabIndex = 52;
            this.lblUndrainedShearStrength.Text = "Undrained Shear Strength:";
            this.lblUndrainedShearStrength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFrictionAngle
            // 
            this.lblFrictionAngle.Location = new System.Drawing.Point(260, 283);
            this.lblFrictionAngle.Name = "lblFrictionAngle";
            this.lblFrictionAngle.Size = new System.Drawing.Size(190, 16);
            this.lblFrictionAngle.TabIndex = 51;
            this.lblFrictionAngle.Text = "Friction Angle:";
            this.lblFrictionAngle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPressuremeterUnits
            // 
            this.lblPressuremeterUnits.AutoSize = true;
            this.lblPressuremeterUnits.Location = new System.Drawing.Point(612, 187);
            this.lblPressuremeterUnits.Name = "lblPressuremeterUnits";
            this.lblPressuremeterUnits.Size = new System.Drawing.Size(38, 16);
            this.lblPressuremeterUnits.TabIndex = 50;
            this.lblPressuremeterUnits.Text = "[ksi]";
            // 
            // lblWeightUnits
            // 
            this.lblWeightUnits.AutoSize = true;
            this.lblWeightUnits.Location = new System.Drawing.Point(613, 155);
            this.lblWeightUnits.Name = "lblWeightUnits";
            this.lblWeightUnits.Size = new System.Drawing.Size(39, 16);
            this.lblWeightUnits.TabIndex = 49;
            this.lblWeightUnits.Text = "[pcf]";
            // 
            // lblAnnulusUnits
            // 
            this.lblAnnulusUnits.AutoSize = true;
            this.lblAnnulusUnits.Location = new System.Drawing.Point(613, 123);
            this.lblAnnulusUnits.Name = "lblAnnulusUnits";
            this.lblAnnulusUnits.Size = new System.Drawing.Size(26, 16);
            this.lblAnnulusUnits.TabIndex = 48;
            this.lblAnnulusUnits.Text = "[ft]";
            // 
            // lblDeformationModulus
            // 
            this.lblDeformationModulus.Location = new System.Drawing.Point(291, 187);
            this.lblDeformationModulus.Name = "lblDeformationModulus";
            this.lblDeformationModulus.Size = new System.Drawing.Size(159, 19);
            this.lblDeformationModulus.TabIndex = 47;
            this.lblDeformationModulus.Text = "Deformation Modulus:";
            this.lblDeformationModulus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotalUnitWeight
            // 
            this.lblTotalUnitWeight.Location = new System.Drawing.Point(291, 154);
            this.lblTotalUnitWeight.Name = "lblTotalUnitWeight";
            this.lblTotalUnitWeight.Size = new System.Drawing.Size(159, 19);
            this.lblTotalUnitWeight.TabIndex = 46;
            this.lblTotalUnitWeight.Text = "Total Unit Weight:";
            this.lblTotalUnitWeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(291, 122);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(159, 19);
            this.label16.TabIndex = 45;
            this.label16.Text = "Annulus Thickness:";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpBackfillMaterial
            // 
            this.grpBackfillMaterial.Controls.Add(this.rdoSoil);
            this.grpBackfillMaterial.Controls.Add(this.rdoConcrete);
            this.grpBackfillMaterial.Location = new System.Drawing.Point(371, 45);
            this.grpBackfillMaterial.Name = "grpBackfillMaterial";
            this.grpBackfillMaterial.Size = new System.Drawing.Size(175, 48);
            this.grpBackfillMaterial.TabIndex = 44;
            this.grpBackfillMaterial.TabStop = false;
            this.grpBackfillMaterial.Text = "Backfill Material:";
            // 
            // rdoSoil
            // 
            this.rdoSoil.AutoSize = true;
            this.rdoSoil.Checked = true;
            this.rdoSoil.Enabled = false;
            this.rdoSoil.Location = new System.Drawing.Point(108, 21);
            this.rdoSoil.Name = "rdoSoil";
            this.rdoSoil.Size = new System.Drawing.Size(53, 20);
            this.rdoSoil.TabIndex = 16;
            this.rdoSoil.TabStop = true;
            this.rdoSoil.Text = "Soil";
            this.rdoSoil.UseVisualStyleBackColor = true;
            // 
            // rdoConcrete
            // 
            this.rdoConcrete.AutoSize = true;
            this.rdoConcrete.Enabled = false;
            this.rdoConcrete.Location = new System.Drawing.Point(14, 21);
            this.rdoConcrete.Name = "rdoConcrete";
            this.rdoConcrete.Size = new System.Drawing.Size(88, 20);
            this.rdoConcrete.TabIndex = 15;
            this.rdoConcrete.Text = "Concrete";
            this.rdoConcrete.UseVisualStyleBackColor = true;
            // 
            // tucConcreteStrength
            // 
            this.tucConcreteStrength.AssociatedUnitLabel = this.lblConcreteStrenghtUnits;
            this.tucConcreteStrength.CurrentUnitType = MeasurementUnits.English;
            this.tucConcreteStrength.ForcePositive = true;
            this.tucConcreteStrength.Location = new System.Drawing.Point(456, 216);
            this.tucConcreteStrength.Name = "tucConcreteStrength";
            this.tucConcreteStrength.NumberFormat = "{0:F1}";
            this.tucConcreteStrength.ReadOnly = true;
            this.tucConcreteStrength.Size = new System.Drawing.Size(150, 22);
            this.tucConcreteStrength.TabIndex = 61;
            this.tucConcreteStrength.UnitFormat = "[<UNITS>]";
            this.tucConcreteStrength.UnitsEnglish = "psi";
            this.tucConcreteStrength.UnitsMetric = "kPa";
            this.tucConcreteStrength.Value = double.NaN;
            this.tucConcreteStrength.ValueEnglish = double.NaN;
            this.tucConcreteStrength.ValueMetric = double.NaN;
            // 
            // tucShearStrength
            // 
            this.tucShearStrength.AssociatedUnitLabel = this.lblShearUnits;
            this.tucShearStrength.CurrentUnitType = MeasurementUnits.English;
            this.tucShearStrength.ForcePositive = true;
            this.tucShearStrength.Location = new System.Drawing.Point(456, 248);
            this.tucShearStrength.Name = "tucShearStrength";
            this.tucShearStrength.NumberFormat = "{0:F1}";
            this.tucShearStrength.ReadOnly = true;
            this.tucShearStrength.Size = new System.Drawing.Size(150, 22);
            this.tucShearStrength.TabIndex = 58;
            this.tucShearStrength.UnitFormat = "[<UNITS>]";
            this.tucShearStrength.UnitsEnglish = "ksf";
            this.tucShearStrength.UnitsMetric = "kPa";
            this.tucShearStrength.Value = double.NaN;
            this.tucShearStrength.ValueEnglish = double.NaN;
            this.tucShearStrength.ValueMetric = double.NaN;
            // 
            // tucPressuremeter
            // 
            this.tucPressuremeter.AssociatedUnitLabel = this.lblPressuremeterUnits;
            this.tucPressuremeter.CurrentUnitType = MeasurementUnits.English;
            this.tucPressuremeter.ForcePositive = true;
            this.tucPressuremeter.Location = new System.Drawing.Point(456, 184);
            this.tucPressuremeter.Name = "tucPressuremeter";
            this.tucPressuremeter.NumberFormat = "{0:F1}";
            this.tucPressuremeter.ReadOnly = true;
            this.tucPressuremeter.Size = new System.Drawing.Size(150, 22);
            this.tucPressuremeter.TabIndex = 55;
            this.tucPressuremeter.UnitFormat = "[<UNITS>]";
            this.tucPressuremeter.UnitsEnglish = "ksi";
            this.tucPressuremeter.UnitsMetric = "MPa";
            this.tucPressuremeter.Value = double.NaN;
            this.tucPressuremeter.ValueEnglish = double.NaN;
            this.tucPressuremeter.ValueMetric = double.NaN;
            // 
            // tucTotalUnitWeight
            // 
            this.tucTotalUnitWeight.AssociatedUnitLabel = this.lblWeightUnits;
            this.tucTotalUnitWeight.CurrentUnitType = MeasurementUnits.English;
            this.tucTotalUnitWeight.ForcePositive = true;
            this.tucTotalUnitWeight.Location = new System.Drawing.Point(456, 152);
            this.tucTotalUnitWeight.Name = "tucTotalUnitWeight";
            this.tucTotalUnitWeight.NumberFormat = "{0:F1}";
            this.tucTotalUnitWeight.ReadOnly = true;
            this.tucTotalUnitWeight.Size = new System.Drawing.Size(150, 22);
            this.tucTotalUnitWeight.TabIndex = 54;
            this.tucTotalUnitWeight.UnitFormat = "[<UNITS>]";
            this.tucTotalUnitWeight.UnitsEnglish = "pcf";
            this.tucTotalUnitWeight.UnitsMetric = "kN/m^3";
            this.tucTotalUnitWeight.Value = double.NaN;
            this.tucTotalUnitWeight.ValueEnglish = double.NaN;
            this.tucTotalUnitWeight.ValueMetric = double.NaN;
            // 
            // tucAnnulus
            // 
            this.tucAnnulus.AssociatedUnitLabel = this.lblAnnulusUnits;
            this.tucAnnulus.CurrentUnitType = MeasurementUnits.English;
            this.tucAnnulus.ForcePositive = true;
            this.tucAnnulus.Location = new System.Drawing.Point(456, 120);
            this.tucAnnulus.Name = "tucAnnulus";
            this.tucAnnulus.NumberFormat = "{0:F2}";
            this.tucAnnulus.ReadOnly = true;
            this.tucAnnulus.Size = new System.Drawing.Size(150, 22);
            this.tucAnnulus.TabIndex = 53;
            this.tucAnnulus.UnitFormat = "[<UNITS>]";
            this.tucAnnulus.UnitsEnglish = "ft";
            this.tucAnnulus.UnitsMetric = "m";
            this.tucAnnulus.Value = double.NaN;
            this.tucAnnulus.ValueEnglish = double.NaN;
            this.tucAnnulus.ValueMetric = double.NaN;
            // 
            // tpConcrete
            // 
            this.tpConcrete.Controls.Add(this.lblFullLengthAnchorBolt);
            this.tpConcrete.Controls.Add(this.cboNAnchorBolts);
            this.tpConcrete.Controls.Add(this.lblNAnchorBolts);
            this.tpConcrete.Controls.Add(this.lblAnchorBoltCircleDiameterUnits);
            this.tpConcrete.Controls.Add(this.tucAnchorBoltCircleDiameter);
            this.tpConcrete.Controls.Add(this.lblCenterToCenterAnchorBoltDiameter);
            this.tpConcrete.Controls.Add(this.lblTieSteelUnits);
            this.tpConcrete.Controls.Add(this.tucTieSteel);
            this.tpConcrete.Controls.Add(this.label21);
            this.tpConcrete.Controls.Add(this.groupBox1);
            this.tpConcrete.Controls.Add(this.cmdOpenConcrete);
            this.tpConcrete.Controls.Add(this.cmdNewConcrete);
            this.tpConcrete.Controls.Add(this.cmdLoadConcrete);
            this.tpConcrete.Controls.Add(this.cboBarMultiple);
            this.tpConcrete.Controls.Add(this.cboTie);
            this.tpConcrete.Controls.Add(this.cboLong);
            this.tpConcrete.Controls.Add(this.groupBox2);
            this.tpConcrete.Controls.Add(this.label18);
            this.tpConcrete.Controls.Add(this.label19);
            this.tpConcrete.Controls.Add(this.label20);
            this.tpConcrete.Controls.Add(this.lblCoverUnits);
            this.tpConcrete.Controls.Add(this.lblSteelUnits);
            this.tpConcrete.Controls.Add(this.lblConcreteUnits);
            this.tpConcrete.Controls.Add(this.tucCover);
            this.tpConcrete.Controls.Add(this.tucLongitudinalSteel);
            this.tpConcrete.Controls.Add(this.tucConcrete);
            this.tpConcrete.Controls.Add(this.label6);
            this.tpConcrete.Controls.Add(this.label9);
            this.tpConcrete.Controls.Add(this.label17);
            this.tpConcrete.Controls.Add(this.txtConcreteName);
            this.tpConcrete.Controls.Add(this.label5);
            this.tpConcrete.Location = new System.Drawing.Point(4, 25);
            this.tpConcrete.Name = "tpConcrete";
            this.tpConcrete.Size = new System.Drawing.Size(917, 351);
            this.tpConcrete.TabIndex = 5;
            this.tpConcrete.Text = "Concrete";
            this.tpConcrete.UseVisualStyleBackColor = true;
            // 
            // lblFullLengthAnchorBolt
            // 
            this.lblFullLengthAnchorBolt.AutoSize = true;
            this.lblFullLengthAnchorBolt.Location = new System.Drawing.Point(538, 233);
            this.lblFullLengthAnchorBolt.Name = "lblFullLengthAnchorBolt";
            this.lblFullLengthAnchorBolt.Size = new System.Drawing.Size(233, 16);
            this.lblFullLengthAnchorBolt.TabIndex = 81;
            this.lblFullLengthAnchorBolt.Text = "Full Length Anchor Bolt Disabled";
            // 
            // cboNAnchorBolts
            // 
            this.cboNAnchorBolts.AssociatedUnitLabel = null;
            this.cboNAnchorBolts.CurrentUnitType = MeasurementUnits.English;
            this.cboNAnchorBolts.ForcePositive = true;
            this.cboNAnchorBolts.Location = new System.Drawing.Point(761, 258);
            this.cboNAnchorBolts.MaxLength = 50;
            this.cboNAnchorBolts.Name = "cboNAnchorBolts";
            this.cboNAnchorBolts.NumberFormat = "";
            this.cboNAnchorBolts.ReadOnly = true;
            this.cboNAnchorBolts.Size = new System.Drawing.Size(121, 22);
            this.cboNAnchorBolts.TabIndex = 12;
            this.cboNAnchorBolts.UnitFormat = "<UNITS>";
            this.cboNAnchorBolts.UnitsEnglish = "";
            this.cboNAnchorBolts.UnitsMetric = "";
            this.cboNAnchorBolts.Value = double.NaN;
            this.cboNAnchorBolts.ValueEnglish = double.NaN;
            this.cboNAnchorBolts.ValueMetric = double.NaN;
            // 
            // lblNAnchorBolts
            // 
            this.lblNAnchorBolts.AutoSize = true;
            this.lblNAnchorBolts.Location = new System.Drawing.Point(538, 258);
            this.lblNAnchorBolts.Name = "lblNAnchorBolts";
            this.lblNAnchorBolts.Size = new System.Drawing.Size(170, 16);
            this.lblNAnchorBolts.TabIndex = 79;
            this.lblNAnchorBolts.Text = "Number of Anchor Bolts";
            // 
            // lblAnchorBoltCircleDiameterUnits
            // 
            this.lblAnchorBoltCircleDiameterUnits.AutoSize = true;
            this.lblAnchorBoltCircleDiameterUnits.Location = new System.Drawing.Point(888, 233);
            this.lblAnchorBoltCircleDiameterUnits.Name = "lblAnchorBoltCircleDiameterUnits";
            this.lblAnchorBoltCircleDiameterUnits.Size = new System.Drawing.Size(20, 16);
            this.lblAnchorBoltCircleDiameterUnits.TabIndex = 77;
            this.lblAnchorBoltCircleDiameterUnits.Text = "in";
            // 
            // tucAnchorBoltCircleDiameter
            // 
            this.tucAnchorBoltCircleDiameter.AssociatedUnitLabel = this.lblAnchorBoltCircleDiameterUnits;
            this.tucAnchorBoltCircleDiameter.CurrentUnitType = MeasurementUnits.English;
            this.tucAnchorBoltCircleDiameter.ForcePositive = true;
            this.tucAnchorBoltCircleDiameter.Location = new System.Drawing.Point(761, 230);
            this.tucAnchorBoltCircleDiameter.Name = "tucAnchorBoltCircleDiameter";
            this.tucAnchorBoltCircleDiameter.NumberFormat = "";
            this.tucAnchorBoltCircleDiameter.ReadOnly = true;
            this.tucAnchorBoltCircleDiameter.ShowValueWhenDisabled = false;
            this.tucAnchorBoltCircleDiameter.Size = new System.Drawing.Size(121, 22);
            this.tucAnchorBoltCircleDiameter.TabIndex = 11;
            this.tucAnchorBoltCircleDiameter.UnitFormat = "<UNITS>";
            this.tucAnchorBoltCircleDiameter.UnitsEnglish = "in";
            this.tucAnchorBoltCircleDiameter.UnitsMetric = "cm";
            this.tucAnchorBoltCircleDiameter.Value = double.NaN;
            this.tucAnchorBoltCircleDiameter.ValueEnglish = double.NaN;
            this.tucAnchorBoltCircleDiameter.ValueMetric = double.NaN;
            // 
            // lblCenterToCenterAnchorBoltDiameter
            // 
            this.lblCenterToCenterAnchorBoltDiameter.AutoSize = true;
            this.lblCenterToCenterAnchorBoltDiameter.Location = new System.Drawing.Point(548, 233);
            this.lblCenterToCenterAnchorBoltDiameter.Name = "lblCenterToCenterAnchorBoltDiameter";
            this.lblCenterToCenterAnchorBoltDiameter.Size = new System.Drawing.Size(197, 16);
            this.lblCenterToCenterAnchorBoltDiameter.TabIndex = 76;
            this.lblCenterToCenterAnchorBoltDiameter.Text = "Anchor bolt circle diameter:";
            // 
            // lblTieSteelUnits
            // 
            this.lblTieSteelUnits.AutoSize = true;
            this.lblTieSteelUnits.Location = new System.Drawing.Point(381, 149);
            this.lblTieSteelUnits.Name = "lblTieSteelUnits";
            this.lblTieSteelUnits.Size = new System.Drawing.Size(28, 16);
            this.lblTieSteelUnits.TabIndex = 74;
            this.lblTieSteelUnits.Text = "ksi";
            // 
            // tucTieSteel
            // 
            this.tucTieSteel.AssociatedUnitLabel = this.lblTieSteelUnits;
            this.tucTieSteel.CurrentUnitType = MeasurementUnits.English;
            this.tucTieSteel.ForcePositive = true;
            this.tucTieSteel.Location = new System.Drawing.Point(254, 146);
            this.tucTieSteel.Name = "tucTieSteel";
            this.tucTieSteel.NumberFormat = "";
            this.tucTieSteel.ReadOnly = true;
            this.tucTieSteel.Size = new System.Drawing.Size(121, 22);
            this.tucTieSteel.TabIndex = 4;
            this.tucTieSteel.UnitFormat = "<UNITS>";
            this.tucTieSteel.UnitsEnglish = "ksi";
            this.tucTieSteel.UnitsMetric = "MPa";
            this.tucTieSteel.Value = double.NaN;
            this.tucTieSteel.ValueEnglish = double.NaN;
            this.tucTieSteel.ValueMetric = double.NaN;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(72, 149);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(176, 16);
            this.label21.TabIndex = 73;
            this.label21.Text = "Tie Steel Yield Strength:";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.groupBox1.Controls.Add(this.lblMinimumReinforcementRatioUnit);
            this.groupBox1.Controls.Add(this.cBoxMinimumReinforcementRatio);
            this.groupBox1.Controls.Add(this.txtMinimumLongitudinalReinforcement);
            this.groupBox1.Controls.Add(this.pBoxMinimumLongitudinalRatio);
            this.groupBox1.Location = new System.Drawing.Point(429, 150);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(453, 75);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Minimum Longitudinal Reinforcement Ratio";
            // 
            // lblMinimumReinforcementRatioUnit
            // 
            this.lblMinimumReinforcementRatioUnit.AutoSize = true;
            this.lblMinimumReinforcementRatioUnit.Location = new System.Drawing.Point(426, 32);
            this.lblMinimumReinforcementRatioUnit.Name = "lblMinimumReinforcementRatioUnit";
            this.lblMinimumReinforcementRatioUnit.Size = new System.Drawing.Size(21, 16);
            this.lblMinimumReinforcementRatioUnit.TabIndex = 3;
            this.lblMinimumReinforcementRatioUnit.Text = "%";
            // 
            // txtMinimumLongitudinalReinforcement
            // 
            this.txtMinimumLongitudinalReinforcement.Enabled = false;
            this.txtMinimumLongitudinalReinforcement.Location = new System.Drawing.Point(280, 29);
            this.txtMinimumLongitudinalReinforcement.Name = "txtMinimumLongitudinalReinforcement";
            this.txtMinimumLongitudinalReinforcement.Size = new System.Drawing.Size(140, 22);
            this.txtMinimumLongitudinalReinforcement.TabIndex = 1;
            // 
            // cBoxMinimumReinforcementRatio
            // 
            this.cBoxMinimumReinforcementRatio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxMinimumReinforcementRatio.Enabled = false;
            this.cBoxMinimumReinforcementRatio.FormattingEnabled = true;
            this.cBoxMinimumReinforcementRatio.Items.AddRange(new object[] {
            "0.5% Minimum Longitudinal Steel",
            "                       ACI Column Method",
            "                                              Custom"});
            this.cBoxMinimumReinforcementRatio.Location = new System.Drawing.Point(8, 27);
            this.cBoxMinimumReinforcementRatio.Name = "cBoxMinimumReinforcementRatio";
            this.cBoxMinimumReinforcementRatio.Size = new System.Drawing.Size(263, 24);
            this.cBoxMinimumReinforcementRatio.TabIndex = 0;
            this.cBoxMinimumReinforcementRatio.SelectedIndexChanged += new System.EventHandler(this.SettingUpMinimumReinforcementLongitudinalRatio);
            // 
            // pBoxMinimumLongitudinalRatio
            // 
            this.pBoxMinimumLongitudinalRatio.Image = TORDERIO.Properties.Resources.MinLongitudinalSteelRatio_ACIMethod;
            this.pBoxMinimumLongitudinalRatio.Location = new System.Drawing.Point(277, 29);
            this.pBoxMinimumLongitudinalRatio.Name = "pBoxMinimumLongitudinalRatio";
            this.pBoxMinimumLongitudinalRatio.Size = new System.Drawing.Size(176, 22);
            this.pBoxMinimumLongitudinalRatio.TabIndex = 2;
            this.pBoxMinimumLongitudinalRatio.TabStop = false;
            // 
            // cmdOpenConcrete
            // 
            this.cmdOpenConcrete.Location = new System.Drawing.Point(188, 310);
            this.cmdOpenConcrete.Name = "cmdOpenConcrete";
            this.cmdOpenConcrete.Size = new System.Drawing.Size(75, 23);
            this.cmdOpenConcrete.TabIndex = 14;
            this.cmdOpenConcrete.Text = "Open";
            this.cmdOpenConcrete.UseVisualStyleBackColor = true;
            this.cmdOpenConcrete.Click += new System.EventHandler(this.cmdOpenConcrete_Click);
            // 
            // cmdNewConcrete
            // 
            this.cmdNewConcrete.Location = new System.Drawing.Point(86, 310);
            this.cmdNewConcrete.Name = "cmdNewConcrete";
            this.cmdNewConcrete.Size = new System.Drawing.Size(75, 23);
            this.cmdNewConcrete.TabIndex = 13;
            this.cmdNewConcrete.Text = "New";
            this.cmdNewConcrete.UseVisualStyleBackColor = true;
            this.cmdNewConcrete.Click += new System.EventHandler(this.cmdNewConcrete_Click);
            // 
            // cmdLoadConcrete
            // 
            this.cmdLoadConcrete.Location = new System.Drawing.Point(709, 310);
            this.cmdLoadConcrete.Name = "cmdLoadConcrete";
            this.cmdLoadConcrete.Size = new System.Drawing.Size(175, 23);
            this.cmdLoadConcrete.TabIndex = 15;
            this.cmdLoadConcrete.Text = "Get From Library";
            this.cmdLoadConcrete.UseVisualStyleBackColor = true;
            this.cmdLoadConcrete.Click += new System.EventHandler(this.cmdLoadConcrete_Click);
            // 
            // cboBarMultiple
            // 
            this.cboBarMultiple.Location = new System.Drawing.Point(254, 258);
            this.cboBarMultiple.MaxLength = 50;
            this.cboBarMultiple.Name = "cboBarMultiple";
            this.cboBarMultiple.ReadOnly = true;
            this.cboBarMultiple.Size = new System.Drawing.Size(121, 22);
            this.cboBarMultiple.TabIndex = 8;
            // 
            // cboTie
            // 
            this.cboTie.Location = new System.Drawing.Point(254, 230);
            this.cboTie.MaxLength = 50;
            this.cboTie.Name = "cboTie";
            this.cboTie.ReadOnly = true;
            this.cboTie.Size = new System.Drawing.Size(121, 22);
            this.cboTie.TabIndex = 7;
            // 
            // cboLong
            // 
            this.cboLong.Location = new System.Drawing.Point(254, 202);
            this.cboLong.MaxLength = 50;
            this.cboLong.Name = "cboLong";
            this.cboLong.ReadOnly = true;
            this.cboLong.Size = new System.Drawing.Size(121, 22);
            this.cboLong.TabIndex = 6;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.groupBox2.Controls.Add(this.rdoConcreteShearStressACIMethod);
            this.groupBox2.Controls.Add(this.rdoConcreteShearStressTORDERIOMethod);
            this.groupBox2.Location = new System.Drawing.Point(516, 69);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(366, 75);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Concrete Shear Stress";
            // 
            // rdoConcreteShearStressACIMethod
            // 
            this.rdoConcreteShearStressACIMethod.AutoCheck = false;
            this.rdoConcreteShearStressACIMethod.Enabled = false;
            this.rdoConcreteShearStressACIMethod.Image = TORDERIO.Properties.Resources.ACIMethodEq;
            this.rdoConcreteShearStressACIMethod.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rdoConcreteShearStressACIMethod.Location = new System.Drawing.Point(10, 41);
            this.rdoConcreteShearStressACIMethod.Name = "rdoConcreteShearStressACIMethod";
            this.rdoConcreteShearStressACIMethod.Size = new System.Drawing.Size(205, 28);
            this.rdoConcreteShearStressACIMethod.TabIndex = 2;
            this.rdoConcreteShearStressACIMethod.Text = "ACI";
            this.rdoConcreteShearStressACIMethod.UseVisualStyleBackColor = true;
            // 
            // rdoConcreteShearStressTORDERIOMethod
            // 
            this.rdoConcreteShearStressTORDERIOMethod.AutoCheck = false;
            this.rdoConcreteShearStressTORDERIOMethod.Checked = true;
            this.rdoConcreteShearStressTORDERIOMethod.Enabled = false;
            this.rdoConcreteShearStressTORDERIOMethod.Image = TORDERIO.Properties.Resources.TORDERIOMethodEq;
            this.rdoConcreteShearStressTORDERIOMethod.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rdoConcreteShearStressTORDERIOMethod.Location = new System.Drawing.Point(10, 15);
            this.rdoConcreteShearStressTORDERIOMethod.Name = "rdoConcreteShearStressTORDERIOMethod";
            this.rdoConcreteShearStressTORDERIOMethod.Size = new System.Drawing.Size(205, 28);
            this.rdoConcreteShearStressTORDERIOMethod.TabIndex = 1;
            this.rdoConcreteShearStressTORDERIOMethod.TabStop = true;
            this.rdoConcreteShearStressTORDERIOMethod.Text = "TORDERIO Method";
            this.rdoConcreteShearStressTORDERIOMethod.UseVisualStyleBackColor = true;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(66, 261);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(182, 16);
            this.label18.TabIndex = 63;
            this.label18.Text = "Longitudinal Bar Multiple:";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(123, 233);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(125, 16);
            this.label19.TabIndex = 62;
            this.label19.Text = "Tie Bar Size No.:";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(62, 205);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(186, 16);
            this.label20.TabIndex = 60;
            this.label20.Text = "Longitudinal Bar Size No.:";
            // 
            // lblCoverUnits
            // 
            this.lblCoverUnits.AutoSize = true;
            this.lblCoverUnits.Location = new System.Drawing.Point(381, 177);
            this.lblCoverUnits.Name = "lblCoverUnits";
            this.lblCoverUnits.Size = new System.Drawing.Size(20, 16);
            this.lblCoverUnits.TabIndex = 57;
            this.lblCoverUnits.Text = "in";
            // 
            // lblSteelUnits
            // 
            this.lblSteelUnits.AutoSize = true;
            this.lblSteelUnits.Location = new System.Drawing.Point(381, 121);
            this.lblSteelUnits.Name = "lblSteelUnits";
            this.lblSteelUnits.Size = new System.Drawing.Size(28, 16);
            this.lblSteelUnits.TabIndex = 56;
            this.lblSteelUnits.Text = "ksi";
            // 
            // lblConcreteUnits
            // 
            this.lblConcreteUnits.AutoSize = true;
            this.lblConcreteUnits.Location = new System.Drawing.Point(381, 93);
            this.lblConcreteUnits.Name = "lblConcreteUnits";
            this.lblConcreteUnits.Size = new System.Drawing.Size(28, 16);
            this.lblConcreteUnits.TabIndex = 55;
            this.lblConcreteUnits.Text = "ksi";
            // 
            // tucCover
            // 
            this.tucCover.AssociatedUnitLabel = this.lblCoverUnits;
            this.tucCover.CurrentUnitType = MeasurementUnits.English;
            this.tucCover.ForcePositive = true;
            this.tucCover.Location = new System.Drawing.Point(254, 174);
            this.tucCover.Name = "tucCover";
            this.tucCover.NumberFormat = "";
            this.tucCover.ReadOnly = true;
            this.tucCover.Size = new System.Drawing.Size(121, 22);
            this.tucCover.TabIndex = 5;
            this.tucCover.UnitFormat = "<UNITS>";
            this.tucCover.UnitsEnglish = "in";
            this.tucCover.UnitsMetric = "mm";
            this.tucCover.Value = double.NaN;
            this.tucCover.ValueEnglish = double.NaN;
            this.tucCover.ValueMetric = double.NaN;
            // 
            // tucLongitudinalSteel
            // 
            this.tucLongitudinalSteel.AssociatedUnitLabel = this.lblSteelUnits;
            this.tucLongitudinalSteel.CurrentUnitType = MeasurementUnits.English;
            this.tucLongitudinalSteel.ForcePositive = true;
            this.tucLongitudinalSteel.Location = new System.Drawing.Point(254, 118);
            this.tucLongitudinalSteel.Name = "tucLongitudinalSteel";
            this.tucLongitudinalSteel.NumberFormat = "";
            this.tucLongitudinalSteel.ReadOnly = true;
            this.tucLongitudinalSteel.Size = new System.Drawing.Size(121, 22);
            this.tucLongitudinalSteel.TabIndex = 3;
            this.tucLongitudinalSteel.UnitFormat = "<UNITS>";
            this.tucLongitudinalSteel.UnitsEnglish = "ksi";
            this.tucLongitudinalSteel.UnitsMetric = "MPa";
            this.tucLongitudinalSteel.Value = double.NaN;
            this.tucLongitudinalSteel.ValueEnglish = double.NaN;
            this.tucLongitudinalSteel.ValueMetric = double.NaN;
            // 
            // tucConcrete
            // 
            this.tucConcrete.AssociatedUnitLabel = this.lblConcreteUnits;
            this.tucConcrete.CurrentUnitType = MeasurementUnits.English;
            this.tucConcrete.ForcePositive = true;
            this.tucConcrete.Location = new System.Drawing.Point(254, 87);
            this.tucConcrete.Name = "tucConcrete";
            this.tucConcrete.NumberFormat = "";
            this.tucConcrete.ReadOnly = true;
            this.tucConcrete.Size = new System.Drawing.Size(121, 22);
            this.tucConcrete.TabIndex = 2;
            this.tucConcrete.UnitFormat = "<UNITS>";
            this.tucConcrete.UnitsEnglish = "ksi";
            this.tucConcrete.UnitsMetric = "MPa";
            this.tucConcrete.Value = double.NaN;
            this.tucConcrete.ValueEnglish = double.NaN;
            this.tucConcrete.ValueMetric = double.NaN;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(195, 177);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 16);
            this.label6.TabIndex = 54;
            this.label6.Text = "Cover:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(11, 121);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(237, 16);
            this.label9.TabIndex = 53;
            this.label9.Text = "Longitudinal Steel Yield Strength:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(113, 93);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(135, 16);
            this.label17.TabIndex = 51;
            this.label17.Text = "Concrete Strength:";
            // 
            // txtConcreteName
            // 
            this.txtConcreteName.Location = new System.Drawing.Point(429, 27);
            this.txtConcreteName.MaxLength = 50;
            this.txtConcreteName.Name = "txtConcreteName";
            this.txtConcreteName.ReadOnly = true;
            this.txtConcreteName.Size = new System.Drawing.Size(183, 22);
            this.txtConcreteName.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(304, 30);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(119, 16);
            this.label5.TabIndex = 48;
            this.label5.Text = "Concrete Name:";
            // 
            // cboUnitType
            // 
            this.cboUnitType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboUnitType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUnitType.FormattingEnabled = true;
            this.cboUnitType.Items.AddRange(new object[] {
            "English",
            "Metric"});
            this.cboUnitType.Location = new System.Drawing.Point(6, 18);
            this.cboUnitType.Name = "cboUnitType";
            this.cboUnitType.Size = new System.Drawing.Size(125, 24);
            this.cboUnitType.TabIndex = 6;
            this.cboUnitType.SelectedIndexChanged += new System.EventHandler(this.cboUnitType_SelectedIndexChanged);
            // 
            // grpUnits
            // 
            this.grpUnits.Controls.Add(this.cboUnitType);
            this.grpUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpUnits.Location = new System.Drawing.Point(426, 553);
            this.grpUnits.Name = "grpUnits";
            this.grpUnits.Size = new System.Drawing.Size(137, 52);
            this.grpUnits.TabIndex = 6;
            this.grpUnits.TabStop = false;
            this.grpUnits.Text = "Units";
            // 
            // frmCase
            // 
            this.AcceptButton = this.cmdOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            // Set after CancelButton, which would make it Cancel: on Mono a button's DialogResult
            // raises FormClosing before cmdCancel_Click runs; cmdCancel_Click sets DialogResult itself.
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ClientSize = new System.Drawing.Size(988, 636);
            this.ControlBox = false;
            this.Controls.Add(this.grpUnits);
            this.Controls.Add(this.tabCaseDrilled);
            this.Controls.Add(this.lblAnnulusThickness);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.cmdCancel);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(994, 642);
            this.Name = "frmCase";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Case";
            this.Activated += new System.EventHandler(this.frmCase_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCase_FormClosing);
            this.Load += new System.EventHandler(this.frmCase_Load);
            this.VisibleChanged += new System.EventHandler(this.frmCase_VisibleChanged);
            this.lblAnnulusThickness.ResumeLayout(false);
            this.lblAnnulusThickness.PerformLayout();
            this.tabCaseDrilled.ResumeLayout(false);
            this.tpFoundation.ResumeLayout(false);
            this.tpFoundation.PerformLayout();
            this.tpGeotechnical.ResumeLayout(false);
            this.tpGeotechnical.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridGeotechnical)).EndInit();
            this.tpLoads.ResumeLayout(false);
            this.tpLoads.PerformLayout();
            this.pnlLoadContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridLoads)).EndInit();
            this.tpPerformance.ResumeLayout(false);
            this.grpPerformanceCriteria.ResumeLayout(false);
            this.grpPerformanceCriteria.PerformLayout();
            this.grpPerformanceModelOptions.ResumeLayout(false);
            this.grpBaseMomentSpring.ResumeLayout(false);
            this.grpBaseMomentSpring.PerformLayout();
            this.grpBaseShearSpring.ResumeLayout(false);
            this.grpBaseShearSpring.PerformLayout();
            this.grpPerformanceShearSpring.ResumeLayout(false);
            this.grpPerformanceShearSpring.PerformLayout();
            this.tpBackfill.ResumeLayout(false);
            this.tpBackfill.PerformLayout();
            this.grpBackfillMaterial.ResumeLayout(false);
            this.grpBackfillMaterial.PerformLayout();
            this.tpConcrete.ResumeLayout(false);
            this.tpConcrete.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxMinimumLongitudinalRatio)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.grpUnits.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
	}
}
