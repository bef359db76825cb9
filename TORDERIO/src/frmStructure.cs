using System;
using System.Windows.Forms;

namespace TORDERIO
{
    /// <summary>
    /// frmStructure - form for entering and editing a structure of a project: its name and
    /// description. A new structure belongs to the tool that is active when it is made.
    /// </summary>
    public partial class frmStructure : System.Windows.Forms.Form, IFADDataSectionForms
    {
        #region member variables
        private CStructure m_Structure;
        private CProject m_ParentProject;
        private bool m_NewStructure;
        // Set while the controls are filled, so that filling them does not mark the structure dirty.
        private bool m_UpdatingForm;
        #endregion

        #region events

        /// <summary>
        /// The events are static, so subscribers receive saved structures from every instance of
        /// this form.
        /// </summary>
        public delegate void AddStructureEventHandler(CStructure AddStructureEventData);
        public static event AddStructureEventHandler AddStructureEvent;
        public delegate void UpdateStructureEventHandler(CStructure UpdateStructureEventData);
        public static event UpdateStructureEventHandler UpdateStructureEvent;

        #endregion

        #region Constructor

        public frmStructure()
        {
            InitializeComponent();
            //add the TORDERIO icon to the titlebar
            this.Icon = TORDERIO.Properties.Resources.TORDERIO_Icon;
        }
        private void RaiseAddStructureEvent()
        {
            if (AddStructureEvent != null)
            {
                AddStructureEvent(m_Structure);
            }
        }
        private void RaiseUpdateStructureEvent()
        {
            if (UpdateStructureEvent != null)
            {
                UpdateStructureEvent(m_Structure);
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// The project the structure is (or will be) listed under; names must be unique within it.
        /// </summary>
        public CProject ParentProject
        {
            get { return m_ParentProject; }
            set { m_ParentProject = value; }
        }
        #endregion

        #region interface implementation

        public void Init()
        {
            this.m_Structure = null;
            this.m_ParentProject = null;
        }

        public void LoadData(CFADDataSection Structure)
        {
            if (Structure == null)
            {
                m_Structure = new CStructure(false);
                m_Structure.StructureType = CToolControl.ActiveTool;
                m_NewStructure = true;
                m_Structure.DirtyFlag = true;
            }
            else
            {
                m_Structure = (CStructure)Structure;
                m_NewStructure = false;
            }
            this.UpdateControls(m_Structure, true);
        }

        public CFADDataSection GetData()
        {
            if (!m_Structure.DirtyFlag && m_NewStructure) return null;
            return m_Structure;
        }

        public void UpdateControls(CFADDataSection DataSection, bool updateWritableFields)
        {
            if (updateWritableFields)
            {
                CStructure Structure = (CStructure)DataSection;
                m_UpdatingForm = true;
                this.txtStructureName.Text = Structure.StructureName;
                this.txtDescription.Text = Structure.Description;
                m_UpdatingForm = false;
            }
        }

        public void UnloadControls(CFADDataSection DataSection)
        {
            CStructure Structure = (CStructure)DataSection;
            Structure.StructureName = this.txtStructureName.Text.Trim();
            Structure.Description = this.txtDescription.Text.Trim();
        }

        public bool ValidateData(CFADDataSection DataSection)
        {
            string error = GetValidationError((CStructure)DataSection);
            if (error != null)
            {
                MessageBox.Show(CSystemState.getLastOpenTopMostForm(), error, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            return error == null;
        }

        /// <summary>
        /// The message ValidateData shows, or null when the entry is valid.
        /// </summary>
        internal string GetValidationError(CStructure s)
        {
            string error = null;
            if (s.StructureName == "")
                error = "Please enter a Structure name.";
            else if (s.StructureName == "Unnamed Structure")
                error = "Please enter a new structure name.";
            else if (!CSystemState.IsAlphanumeric(s.StructureName))
                error = "Structure name contains illegal non-alphanumeric characters.";
            else if (IsNameUsed(s.StructureName))
                error = "Structure name is already used in this project. Please select another.";
            else if (!CSystemState.IsAlphanumeric(s.Description))
                error = "Structure description contains illegal non-alphanumeric characters.";
            return error;
        }

        public void FinishedWithForm()
        {
            Hide();
            //don't dispose/destroy the form as it will get reused
        }

        /// <summary>
        /// Compares with the other structures of the same tool in the parent project, or with all
        /// structures of that tool when there is no parent project.
        /// </summary>
        private bool IsNameUsed(string Name)
        {
            if (m_ParentProject != null)
            {
                foreach (CStructure s in m_ParentProject.Structures)
                {
                    if (IsOtherWithName(s, Name)) return true;
                }
                return false;
            }
            foreach (CStructure s in CSystemState.StructureCollection.Values)
            {
                if (IsOtherWithName(s, Name)) return true;
            }
            return false;
        }

        private bool IsOtherWithName(CStructure s, string Name)
        {
            return s != null && s != m_Structure && s.StructureName == Name && s.StructureType == m_Structure.StructureType;
        }
        #endregion

        #region button click handlers

        private void cmdOk_Click(object sender, EventArgs e)
        {
            // With nothing changed, the form closes with OK and raises no event.
            if (m_Structure.DirtyFlag)
            {
                // The edit is checked on a copy, so a refused edit leaves the structure untouched.
                CStructure edited = new CStructure(false);
                UnloadControls(edited);
                if (!ValidateData(edited))
                {
                    return;
                }
                UnloadControls(m_Structure);
                if (m_NewStructure)
                {
                    RaiseAddStructureEvent();
                }
                else
                {
                    RaiseUpdateStructureEvent();
                }
            }
            FinishedWithForm();
            this.DialogResult = DialogResult.OK;
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            FinishedWithForm();
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion

        private void field_Changed(object sender, EventArgs e)
        {
            if (!m_UpdatingForm && m_Structure != null)
            {
                m_Structure.DirtyFlag = true;
            }
        }

        private void frmStructure_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                CSystemState.CenterForm(this);
                this.DialogResult = DialogResult.None;//cancel out of a previously-left dialog result state
            }
            else
            {
                CSystemState.removeFormFromTopMostList(this);
            }
        }

        private void frmStructure_Activated(object sender, EventArgs e)
        {
            if (this.TopMost)
            {
                CSystemState.addFormToTopMostList(this);
            }
        }
    }
}
