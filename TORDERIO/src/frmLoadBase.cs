using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;
using TORDERIO.Validation;

namespace TORDERIO
{
    /// <summary>
    /// Common part of the applied load editors (frmLoad for MFAD, frmTLoad for HFAD/TFAD): the
    /// load name, units, OK/Cancel, text import and the database transaction that every change
    /// made while the dialog is open runs in. OK commits it; every other exit rolls it back.
    /// </summary>
    public partial class frmLoadBase : Form, IFADDataSectionForms
    {
        #region Constructor and members
        protected CLoad m_Load;
        protected CLoad m_SavedLoad;
        protected bool m_NewLoad;
        protected bool m_ClonedLoad;
        protected OleDbTransaction m_dbTransaction = null;
        private bool m_Closing = false;
        private long m_UpdatingCaseId = 0;

        protected readonly ValidationMethodList validationList;

        private const string ValidationGroup_LoadName = "01_ValidationGroup_LoadName";

        public frmLoadBase()
        {
            InitializeComponent();

            this.Icon = TORDERIO.Properties.Resources.TORDERIO_Icon;

            validationList = new ValidationMethodList(
                new ValidationMethodInfo(txtLoadName, ValidateLoadName)
            );
        }

        /// <summary>
        /// The units the values are shown in: the unit box while the dialog is shown, otherwise
        /// the system setting.
        /// </summary>
        public MeasurementUnits ActiveUnits
        {
            get
            {
                if (this.Visible)
                    return cboUnitType.SelectedIndex == 1 ? MeasurementUnits.Metric : MeasurementUnits.English;

                return CSystemState.Units == MeasurementUnits.Metric ? MeasurementUnits.Metric : MeasurementUnits.English;
            }
        }
        #endregion

        #region Events
        public delegate void AddLoadEventHandler(CLoad AddLoadEventData, OleDbTransaction transaction);
        public static event AddLoadEventHandler AddLoadEvent;
        public virtual void RaiseAddLoadEvent(OleDbTransaction transaction)
        {
            AddLoadEventHandler tempEvent = AddLoadEvent;

            if (tempEvent != null)
            {
                tempEvent(m_Load, transaction);
            }
            // Once added, the record counts as saved for the dirty checks in OK and Cancel.
            m_Load.DirtyFlag = false;
        }

        public delegate void UpdateLoadEventHandler(CLoad UpdateLoadEventData, OleDbTransaction transaction);
        public static event UpdateLoadEventHandler UpdateLoadEvent;
        public virtual void RaiseUpdateLoadEvent(OleDbTransaction transaction)
        {
            UpdateLoadEventHandler tempEvent = UpdateLoadEvent;

            if (tempEvent != null)
            {
                tempEvent(m_Load, transaction);
            }
        }

        public delegate void AddLoadLayerEventHandler(CLoad AddLoadEventData, CLoadLayer AddLoadLayerEventData, OleDbTransaction transaction);
        public static event AddLoadLayerEventHandler AddLoadLayerEvent;
        public void RaiseAddLoadLayerEvent(CLoadLayer layer)
        {
            AddLoadLayerEventHandler tempEvent = AddLoadLayerEvent;

            // A new load has no row yet; OK adds it together with its load cases.
            if (tempEvent != null && !m_NewLoad)
            {
                tempEvent(m_Load, layer, m_dbTransaction);
            }
        }

        public delegate void UpdateLoadLayerEventHandler(CLoadLayer UpdateLoadLayerEventData, OleDbTransaction transaction);
        public static event UpdateLoadLayerEventHandler UpdateLoadLayerEvent;
        public void RaiseUpdateLoadLayerEvent(CLoadLayer layer)
        {
            UpdateLoadLayerEventHandler tempEvent = UpdateLoadLayerEvent;

            if (tempEvent != null)
            {
                tempEvent(layer, m_dbTransaction);
            }
        }

        public delegate void DeleteLoadLayerEventHandler(CLoad DeleteLoadEventData, CLoadLayer DeleteLoadLayerEventData, OleDbTransaction transaction);
        public static event DeleteLoadLayerEventHandler DeleteLoadLayerEvent;
        /// <summary>
        /// The delete goes to the database at once, inside the dialog transaction; the database
        /// also moves the later layers of the load down one slot.
        /// </summary>
        protected void RaiseDeleteLoadLayerEvent(CLoadLayer layer)
        {
            DeleteLoadLayerEventHandler tempEvent = DeleteLoadLayerEvent;

            if (tempEvent != null)
            {
                tempEvent(m_Load, layer, m_dbTransaction);
            }
        }
        #endregion

        #region Form handlers
        private void cmdOk_Click(object sender, EventArgs e)
        {
            if (m_Load.DirtyFlag)
            {
                if (m_Load.CheckForMultipleAssociations())
                {
                    UnloadControls(m_Load);
                    // If validation fails, DialogResult is not set and the dialog stays open for
                    // correction.
                    if (ValidateData(m_Load))
                    {
                        if (m_NewLoad)
                        {
                            RaiseAddLoadEvent(m_dbTransaction);
                        }
                        else
                        {
                            RaiseUpdateLoadEvent(m_dbTransaction);
                        }
                        // The commit follows the add or update event so the handlers write within
                        // the same transaction.
                        CDatabase.CommitTransaction(m_dbTransaction);
                        FinishedWithForm();
                        this.DialogResult = DialogResult.OK;
                    }
                }
            }
            else
            {
                // Nothing changed, so the transaction is rolled back, but the caller still gets OK.
                CDatabase.RollbackTransaction(m_dbTransaction);
                FinishedWithForm();
                this.DialogResult = DialogResult.OK;
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            string message = null;
            if (m_NewLoad && m_Load.DirtyFlag)
                message = "This new load and all its load cases will be lost.\n";
            else if (m_ClonedLoad)
                message = "This cloned load and all its load cases will be lost.\n";
            else if (m_Load.DirtyFlag)
                message = "All changes in this load and its load cases will be lost.\n";

            if (message == null || MessageBox.Show(CSystemState.getLastOpenTopMostForm(),
                message + "Are you sure you wish to close without saving?",
                "Lose Changes?",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                // The snapshot goes back into the edited object, which is the caller's own
                // instance when the load is not new or cloned.
                if (m_Load.DirtyFlag)
                    CLoad.Copy(m_Load, m_SavedLoad);
                CDatabase.RollbackTransaction(m_dbTransaction);
                FinishedWithForm();
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Pasted or typed text in the format GetDataImportFormat gives is read by
        /// ExecuteDataImport.
        /// </summary>
        private void btnImportText_Click(object sender, EventArgs e)
        {
            frmImportTypeSelector importer = new frmImportTypeSelector();
            importer.DataFormat = GetDataImportFormat();

            if (importer.ShowDialog(this) == DialogResult.OK && !ExecuteDataImport(importer))
            {
                MessageBox.Show(this, "Data failed to import", "Invalid Format", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //Checks to see if the form is being closed permanently or temporarily
        private void frmLoadBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!m_Closing && m_Load != null && m_Load.DirtyFlag)
            {
                // The form leaves only through the OK or Cancel handlers, which hide it.
                e.Cancel = true;
                var result = MessageBox.Show(this, "Would you like to save your changes?", "Save?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                    cmdOk_Click(sender, e);
                else if (result == DialogResult.No)
                    cmdCancel_Click(sender, e);
            }
            else if (!m_Closing)
            {
                e.Cancel = true;
                // An unchanged record takes the same route so the transaction is still rolled back.
                cmdCancel_Click(sender, e);
            }
        }

        //Center on parent whenever the visibility changes
        private void frmLoadBase_VisibleChanged(object sender, EventArgs e)
        {
            CSystemState.CenterForm(this);

            // Each show or hide resets the unit box to the system units. Index 0 is English and 1
            // is Metric.
            cboUnitType.SelectedIndex = (CSystemState.Units == MeasurementUnits.Metric) ? 1 : 0;

            if (Visible)
            {
                // The form is reused, so the last DialogResult and m_Closing are cleared and
                // validation starts fresh.
                this.DialogResult = DialogResult.None;
                m_Closing = false;
                validationList.AttachAll();
                validationList.ResetAll();
                validationDisplay.Clear();
            }
            else
            {
                validationList.DetatchAll();
                CSystemState.removeFormFromTopMostList(this);
            }
        }

        private void frmLoadBase_Activated(object sender, EventArgs e)
        {
            if (TopMost == true)
            {
                CSystemState.addFormToTopMostList(this);
            }
        }

        private void cboUnitType_SelectedIndexChanged(object sender, EventArgs e)
        {
            UnitConverter.ConvertAllConvertableControls(this, cboUnitType.SelectedIndex == 1 ? MeasurementUnits.Metric : MeasurementUnits.English);

            if (m_Load != null)
            {
                // Redrawing in other units is not a change.
                bool dirtyFlag = m_Load.DirtyFlag;
                UpdateControls(m_Load, false);
                m_Load.DirtyFlag = dirtyFlag;
            }
        }

        private void txtLoadName_TextChanged(object sender, EventArgs e)
        {
            if (m_Load != null)
                m_Load.DirtyFlag = true;
        }
        #endregion

        #region General Form and Database Methods
        public void Init()
        {
            this.cboUnitType.SelectedIndex = 0;
        }

        public void setCurrentCase(long caseId)
        {
            m_UpdatingCaseId = caseId;
        }

        public void LoadData(CFADDataSection Load)
        {
            LoadData(Load, false);
        }

        /// <summary>
        /// A null section starts a new load, clone edits a copy saved as a new load, otherwise the
        /// load itself is edited.
        /// </summary>
        public virtual void LoadData(CFADDataSection Load, bool clone)
        {
            if (null == Load)
            {
                m_Load = new CLoad(false);
                m_NewLoad = true;
                m_ClonedLoad = false;
                // New records start dirty so OK saves them even when nothing is edited.
                m_Load.DirtyFlag = true;
            }
            else if (clone)
            {
                m_Load = ((CLoad)Load).Clone();
                m_NewLoad = true;
                m_ClonedLoad = true;
                m_Load.DirtyFlag = true;
            }
            else
            {
                m_Load = (CLoad)Load;
                m_NewLoad = false;
                m_ClonedLoad = false;
                m_Load.DirtyFlag = false;
            }

            // This snapshot is what Cancel restores from. Copy takes the destination first.
            m_SavedLoad = new CLoad(false);
            CLoad.Copy(m_SavedLoad, m_Load);
            m_dbTransaction = CDatabase.BeginTransaction();

            // Filling the controls fires their change handlers, which set DirtyFlag, so the value
            // from before is put back afterwards.
            bool dirtyFlag = m_Load.DirtyFlag;
            UpdateControls(m_Load, true);
            m_Load.DirtyFlag = dirtyFlag;
        }

        public CFADDataSection GetData()
        {
            return m_Load;
        }

        public void FinishedWithForm()
        {
            // m_Closing lets FormClosing pass. The form is hidden rather than closed and is reused
            // by the next LoadData.
            m_Closing = true;
            m_UpdatingCaseId = 0;

            // After a commit or rollback the transaction's Connection is null, so this only rolls
            // back a transaction that is still open.
            if ((m_dbTransaction != null) && (m_dbTransaction.Connection != null))
            {
                CDatabase.RollbackTransaction(m_dbTransaction);
            }

            this.Hide();
        }

        //Update form controls to match values from the load (true for writable fields)
        public virtual void UpdateControls(CFADDataSection DataSection, bool updateWritableFields)
        {
            if (updateWritableFields)
            {
                txtLoadName.Text = ((CLoad)DataSection).Name;
            }
        }

        //Push form values to the load
        public virtual void UnloadControls(CFADDataSection DataSection)
        {
            ((CLoad)DataSection).Name = txtLoadName.Text.Trim();
        }

        //Ensure all fields are entered or are valid
        public bool ValidateData(CFADDataSection DataSection)
        {
            validationList.TouchAll();
            validationList.ExecuteAll(EventArgs.Empty);
            return !validationDisplay.RequiresUserAttention();
        }

        /// <summary>
        /// The text layout the import dialog asks for; the load name is the first line.
        /// </summary>
        protected virtual string GetDataImportFormat()
        {
            return "[Load Name]";
        }

        /// <summary>
        /// Takes the load name from the first cell of the first row.
        /// </summary>
        protected virtual bool ExecuteDataImport(frmImportTypeSelector importer)
        {
            List<List<string>> data = importer.GetData(false);

            if (data.Count > 0 && data[0].Count > 0 && !string.IsNullOrEmpty(data[0][0]))
            {
                this.txtLoadName.Text = data[0][0];
                return true;
            }

            return false;
        }
        #endregion

        #region Validation methods
        private void ValidateLoadName(object sender, EventArgs args, ValidationMethodInfo validationInfo)
        {
            string name = txtLoadName.Text.Trim();

            if (name.Length == 0)
            {
                validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_LoadName, "Required", ValidationSeverity.Blocker, new FieldReference("Name", txtLoadName), " is missing"));
            }
            else if (string.Equals("Unnamed", name, StringComparison.Ordinal))
            {
                validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_LoadName, "Unnamed", ValidationSeverity.Blocker, "Please enter a unique ", new FieldReference("name", txtLoadName)));
            }
            else if (!CSystemState.IsAlphanumeric(name))
            {
                validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_LoadName, "IllegalChar", ValidationSeverity.Blocker, "Load ", new FieldReference("name", txtLoadName), " contains illegal non-alphanumeric characters"));
            }
            else if (IsNameUsed(name))
            {
                validationDisplay.AddMessage(new ValidationMessage(ValidationGroup_LoadName, "Duplicate", ValidationSeverity.Blocker, "Load ", new FieldReference("name", txtLoadName), " is already in use.  Please enter a unique name."));
            }
            else
            {
                validationDisplay.RemoveMessage(ValidationGroup_LoadName);
            }
        }

        private bool IsNameUsed(string name)
        {
            foreach (KeyValuePair<long, CLoad> load in CSystemState.LoadCollection)
            {
                // The load's own entry is skipped so keeping its current name is not a duplicate.
                if (name == load.Value.Name && (m_Load == null || load.Value.LoadID != m_Load.LoadID))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion
    }
}
